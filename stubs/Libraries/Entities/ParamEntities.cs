// Stand-in for the host's Entities library: the catalogues of procedures (param acts), their
// groups, and the materials with their stock.
using System;
using System.Collections.Generic;

namespace Entities
{
    public class RelativeParamActeEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        /// <summary>The entity itself, for combo boxes bound with ValueMember "Entity".</summary>
        public RelativeParamActeEntity Entity
        {
            get { return this; }
        }
    }

    public class ParamActEntity
    {
        public int Id { get; set; }
        public string ParamActCode { get; set; }
        public string ParamActName { get; set; }
        public decimal Price { get; set; }
        public string Description { get; set; }
        public RelativeParamActeEntity RelativeParamAct { get; set; }

        /// <summary>The materials one performance of this act uses.</summary>
        public IList<ParamAct_MaterialsEntity> FKtbParamActMaterialstbParamAct { get; set; }

        /// <summary>The entity itself, for combo boxes bound with ValueMember "Entity".</summary>
        public ParamActEntity Entity
        {
            get { return this; }
        }
    }

    public class ParamAct_MaterialsEntity
    {
        public ParamActEntity ParamAct { get; set; }
        public MaterialsEntity Materials { get; set; }
        public int Quantity { get; set; }
        public string Description { get; set; }
    }

    public class MaterialsEntity
    {
        public int Id { get; set; }
        public string MaterialsName { get; set; }
        public decimal Price { get; set; }

        /// <summary>
        /// Not stored (0 as the services give it): the examine screen keeps in it the change of
        /// stock its unsaved acts make, which the procedure dialog adds to CurentQuantity.
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>The quantity in stock.</summary>
        public int CurentQuantity { get; set; }
        public string UnitType { get; set; }
        public DateTime DateLastReceive { get; set; }
        public string Description { get; set; }
    }
}
