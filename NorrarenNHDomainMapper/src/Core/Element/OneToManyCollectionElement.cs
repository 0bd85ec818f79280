using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;
using System.Xml.Serialization;
using System.Reflection;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Collection.
    /// </summary>
    public class OneToManyCollectionElement : MemberElementBase, ICollectionClauses, ICollectionTableColumn, ICollectionType, IOneToManyCollectionElement, IFetchingStrategy, ICascadeBehaviour, ILazyStrategy, IMemberAssociable
    {
        // Fields
        private string _table;
        /// <summary>
        /// Starts as an empty list rather than null, so a collection created with only a name can
        /// take columns at once.
        /// </summary>
        private List<string> _column = new List<string>();
        private string _where;
        private string _sort;
        private string _orderBy;
        private string _fetch;
        /// <summary>
        /// Left at zero until set; zero means no batch size has been chosen.
        /// </summary>
        private int _batchSize;
        private string _cascade;
        /// <summary>
        /// Holds the enum's default member until a type is chosen.
        /// </summary>
        private CollectionType _collectionType;
        private string _persister;
        private bool _inverse;
        private bool _generic;
        private string _classname;
        private bool _lazy;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="OneToManyCollectionElement"/> with default values. Use for 
        /// XML serialization.
        /// </summary>
        private OneToManyCollectionElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="OneToManyCollectionElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Collection name.</param>
        public OneToManyCollectionElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show this element attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="OneToManyCollectionElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            // Caption reads as "Collection (name)", for example "Collection (Orders)".
            caption.Text = string.Format("{0} ({1})", "Collection", this.Name);
            panel.Controls.Clear();
            // Every task box edits this same instance through a different interface, so changes
            // made in one are visible to the others.
            CollectionTableColumnTaskbox tableColumnTaskbox = new CollectionTableColumnTaskbox(project, this);
            CollectionClausesTaskbox clausesTaskbox = new CollectionClausesTaskbox(project, this);
            CollectionTypeTaskbox typeTaskbox = new CollectionTypeTaskbox(project, this);
            FetchingStrategyTaskbox fetchingTaskbox = new FetchingStrategyTaskbox(project, this);
            CascadeBehaviourTaskbox cascadeTaskbox = new CascadeBehaviourTaskbox(project, this);
            LazyStrategyTaskbox lazyTaskbox = new LazyStrategyTaskbox(project, this);
            OneToManyCollectionElementTaskbox elementTaskbox = new OneToManyCollectionElementTaskbox(project, this);
            // Docked controls are laid out in reverse order of adding, so the order of these Add
            // calls fixes the order the task boxes appear in; reordering them moves the boxes in
            // the panel.
            panel.Controls.Add(elementTaskbox);
            panel.Controls.Add(tableColumnTaskbox);
            panel.Controls.Add(clausesTaskbox);
            panel.Controls.Add(fetchingTaskbox);
            panel.Controls.Add(cascadeTaskbox);
            panel.Controls.Add(lazyTaskbox);
            panel.Controls.Add(typeTaskbox);

        }

        #region ICollectionTableColumn Members
        /// <summary>
        /// Table name which is the container of collection elements.
        /// </summary>
        public string Table
        {
            get { return _table; }
            set { _table = value; }
        }
        /// <summary>
        /// Column mapping for collection elements.
        /// </summary>
        public List<string> Columns
        {
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// Primary table name where collection resides.
        /// </summary>
        public string PrimaryTable
        {
            // Always the same value as Table, since the collection table is also the table
            // reported as primary.
            get
            {
                return this.Table;
            }
        }

        #endregion

        #region ICollectionClauses Members
        /// <summary>
        /// WHERE clause with SQL condition to be appended to the select statement to fetch/load collection.
        /// </summary>
        public string Where
        {
            get { return _where; }
            set { _where = value; }
        }
        public string Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        /// <summary>
        /// ORDER BY SQL clause to be appended to the select statement to fetch/load collection.
        /// </summary>
        public string OrderBy
        {
            get { return _orderBy; }
            set { _orderBy = value; }
        }

        #endregion

        #region IFetchingStrategy Members
        /// <summary>
        /// Fecthing strategy of collection.
        /// </summary>
        public string FetchingStrategy
        {
            get { return _fetch; }
            set { _fetch = value; }
        }
        /// <summary>
        /// The BatchSize will bring in related entities and/or collections in chunks of BatchSize whenever a relationship with the lazy flag set to true is navigated. 
        /// This will reduce the amount of round trips to the database for the entity and its collections.
        /// </summary>
        public int BatchSize
        {
            get { return _batchSize; }
            set { _batchSize = value;}
        }

        #endregion

        #region ICascadeBehaviour Members
        /// <summary>
        /// CascadeBehaviour of collection.
        /// </summary>
        public string CascadeBehaviour
        {
            get { return _cascade; }
            set { _cascade = value; }
        }

        #endregion

        #region ICollectionType Members
        /// <summary>
        /// Type of collection.
        /// </summary>
        public CollectionType Type
        {
            get { return _collectionType; }
            set { _collectionType = value; }
        }
        /// <summary>
        /// Custom persister for collection.
        /// </summary>
        public string Persister
        {
            get { return _persister; }
            set { _persister = value; }
        }
        /// <summary>
        /// Determining which side of the bidirectional association would own (manage) the relationship 
        /// since both sides can ordinarily make or change the association.
        /// </summary>
        public bool Inverse
        {
            get { return _inverse; }
            set { _inverse = value; }
        }
        /// <summary>
        /// Generic collection flag; value not specified will default to false
        /// </summary>
        public bool Generic
        {
            get { return _generic; }
            set { _generic = value; }
        }
        /// <summary>
        /// Classname of class implementing IUserCollectionType for this collection.
        /// </summary>
        public string Classname
        {
            get { return _classname; }
            set { _classname = value; }
        }

        #endregion

        #region ILazyStrategy Members
        /// <summary>
        /// Denotes if collection should be loaded lazily, i.e.when it is first accessed.
        /// </summary>
        public bool Lazy
        {
            get { return _lazy; }
            set {
                // Raising the event only on an actual change avoids extra notifications when the
                // same value is set again.
                if (_lazy != value)
                {
                    this._lazy = value;
                    OnPropertyChanged("Lazy");
                }
            }
        }

        #endregion

        /// <summary>
        /// Type of the items of the mapped member's collection type: the element type of an array,
        /// else its first generic argument; null when neither is known.
        /// </summary>
        [XmlIgnore()]
        public Type ItemType
        {
            get
            {
                if (AssociatedType == null)
                    return null;
                if (AssociatedType.IsArray)
                    return AssociatedType.GetElementType();
                Type[] arguments = AssociatedType.GetGenericArguments();
                return arguments.Length > 0 ? arguments[0] : null;
            }
        }
    }
}
