// Part of the ISevicesLib stand-in: reads rows of the clinic's data file. Each attribute of an
// element sets the entity property of the same name ("Id.PatientID" sets a property of a key
// object); an attribute naming an entity-typed property holds the Id of the linked row, which is
// looked up once every table has been read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace ISevicesLib
{
    internal class DataFile
    {
        private readonly List<Action<Func<Type, int, object>>> links = new List<Action<Func<Type, int, object>>>();

        public DataFile(string path)
        {
            Path = path;
            Root = XDocument.Load(path).Root;
        }

        public string Path { get; private set; }

        public XElement Root { get; private set; }

        /// <summary>The child elements named rowName of the element named tableName under the root.</summary>
        public IEnumerable<XElement> Elements(string tableName, string rowName)
        {
            XElement table = Root.Element(tableName);
            return table == null ? Enumerable.Empty<XElement>() : table.Elements(rowName);
        }

        /// <summary>A new T with the element's attributes set; its links are set by ResolveLinks.</summary>
        public T Read<T>(XElement element) where T : class, new()
        {
            T row = new T();
            foreach (XAttribute attribute in element.Attributes())
                Set(row, attribute.Name.LocalName, attribute.Value, element);
            return row;
        }

        /// <summary>Sets every link read so far, finding rows through find(type, id).</summary>
        public void ResolveLinks(Func<Type, int, object> find)
        {
            foreach (Action<Func<Type, int, object>> link in links)
                link(find);
            links.Clear();
        }

        private void Set(object target, string path, string text, XElement element)
        {
            int dot = path.IndexOf('.');
            string name = dot < 0 ? path : path.Substring(0, dot);
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null || !property.CanWrite)
                throw new InvalidDataException(Where(element) + ": " + target.GetType().Name + " has no settable property " + name + ".");

            if (dot >= 0)
            {
                object inner = property.GetValue(target, null);
                if (inner == null)
                {
                    inner = Activator.CreateInstance(property.PropertyType);
                    property.SetValue(target, inner, null);
                }
                Set(inner, path.Substring(dot + 1), text, element);
                return;
            }

            Type type = property.PropertyType;
            if (IsLink(type))
            {
                if (text.Trim() == "")
                    return;
                int id = int.Parse(text, CultureInfo.InvariantCulture);
                string where = Where(element);
                links.Add(find =>
                {
                    object linked = find(type, id);
                    if (linked == null)
                        throw new InvalidDataException(where + ": no " + type.Name + " with Id " + id + ".");
                    property.SetValue(target, linked, null);
                });
                return;
            }
            property.SetValue(target, Convert(type, text), null);
        }

        private static bool IsLink(Type type)
        {
            return type.Namespace == "Entities" && type.IsClass && type.GetProperty("Id") != null
                && type.GetProperty("Id").PropertyType == typeof(int);
        }

        private object Convert(Type type, string text)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (type == typeof(string))
                return text;
            if (type == typeof(int))
                return int.Parse(text, invariant);
            if (type == typeof(short))
                return short.Parse(text, invariant);
            if (type == typeof(decimal))
                return decimal.Parse(text, invariant);
            if (type == typeof(bool))
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (type == typeof(DateTime))
                return DateTime.Parse(text, invariant, DateTimeStyles.None);
            if (type == typeof(Color))
                return ColorTranslator.FromHtml(text);
            if (type == typeof(Image))
                return LoadImage(text);
            throw new InvalidDataException("The data file cannot hold a value of type " + type.Name + ".");
        }

        /// <summary>An image file named relative to the data file; none (null) for an empty name.</summary>
        private Image LoadImage(string fileName)
        {
            if (fileName.Trim() == "")
                return null;
            string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), fileName);
            using (Stream stream = File.OpenRead(file))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        private string Where(XElement element)
        {
            return System.IO.Path.GetFileName(Path) + ", <" + element.Name.LocalName + ">";
        }
    }
}
