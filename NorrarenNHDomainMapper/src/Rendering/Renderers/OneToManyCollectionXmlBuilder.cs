/*
 * Turns a one-to-many collection element into a bag or set entry of the class being rendered;
 * XmlBuilderFactory picks this builder for that element kind. Text values go through Value. A zero
 * batch size becomes null so that attribute is left out. Each key column name becomes one column
 * of the key. The item type, when present, is written as the one-to-many class.
 */
using System;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Core.Interface;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes a one-to-many collection as its collection type.
    /// </summary>
    public class OneToManyCollectionXmlBuilder : XmlBuilderBase<OneToManyCollectionElement>
    {
        /// <summary>
        /// Initialize a new builder for a <see cref="OneToManyCollectionElement"/>.
        /// </summary>
        public OneToManyCollectionXmlBuilder(OneToManyCollectionElement element) : base(element) { /* Empty */ }

        /// <summary>
        /// Add the bag or set, with its key columns and item class.
        /// </summary>
        public override void Render(Class clazz)
        {
            // A Set is used where a Bag is expected, so the shared settings below apply to both;
            // only Sort is set on a Set alone.
            Bag bag = this.element.Type == CollectionType.Set ? new Set() : new Bag();
            Member(bag);
            bag.Table = Value(this.element.Table);
            bag.Inverse = this.element.Inverse;
            bag.Lazy = this.element.Lazy;
            bag.Cascade = Value(this.element.CascadeBehaviour);
            bag.Fetch = Value(this.element.FetchingStrategy);
            // Zero means unset: 25 is written as "25", while 0 gives null and so no attribute.
            bag.BatchSize = this.element.BatchSize == 0 ? null : this.element.BatchSize.ToString();
            bag.Where = Value(this.element.Where);
            bag.OrderBy = Value(this.element.OrderBy);
            bag.Persister = Value(this.element.Persister);
            bag.Generic = this.element.Generic;
            bag.CollectionType = Value(this.element.Classname);
            if (bag is Set)
                ((Set)bag).Sort = Value(this.element.Sort);
            // The key columns keep the element's order.
            foreach (string name in this.element.Columns)
            {
                Column column = new Column();
                column.Name = name;
                bag.Key.Columns.Add(column);
            }
            Type itemType = this.element.ItemType;
            // Without an item type the one-to-many class stays unset. Otherwise it is the type's
            // full name plus its simple assembly name, e.g. "DomainLayerExample.OrderDetail,
            // DomainLayerExample".
            if (itemType != null)
                bag.OneToMany.Class = string.Format("{0}, {1}", itemType.FullName, itemType.Assembly.GetName().Name);
            clazz.Items.Add(bag);
        }
    }
}
