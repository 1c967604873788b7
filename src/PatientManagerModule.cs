/*
 * Registers a module with the host framework through AbstractModule overrides, supplying fixed
 * IDs, display texts, an icon, a help file name and the Ctrl+K shortcut.
 */
using BaseImplementModule.Commons.Module;
using PatientDocumentManager.Functions;
using BaseImplementModule.Commons.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace PatientDocumentManager
{
  public class PatientManagerModule : AbstractModule
  {
    /// <summary>
    /// Shares the "MD_02" prefix returned by ModuleID.
    /// </summary>
    public override string StartFunctionID
    {
      get { return "MD_02_01"; }
    }

    /// <summary>
    /// The base setup runs first, then the module gets its own FormSpaceHolder.
    /// </summary>
    protected override void InitModule()
    {
      base.InitModule();
      FormSpaceHolder =  new FormSpaceHolder();
    }

    public override string ModuleID
    {
      get
      {
        return "MD_02";
      }
    }

    public override Image getModuleIcon()
    {
      return Properties.Resources.pregnant_48x48;
    }

    public override string ModuleName
    {
      get
      {
        return "Sổ khám bệnh";
      }
    }

    public override string Description
    {
      get
      {
        return "Quản lý hồ sơ bệnh nhân";
      }
    }

    public override string FileHelp
    {
      get
      {
        return "hepl.html";
      }
    }

    public override Shortcut ShortCutKey
    {
      get
      {
        return Shortcut.CtrlK;
      }
    }
  }
}
