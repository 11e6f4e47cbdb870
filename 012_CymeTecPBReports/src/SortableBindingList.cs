using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace CymeTec.PBReports
{
    /// <summary>
    /// A BindingList that a DataGridView can sort by clicking a column header.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = new List<T>(Items);
            items.Sort((a, b) =>
            {
                int result = Comparer.Default.Compare(prop.GetValue(a), prop.GetValue(b));
                return direction == ListSortDirection.Ascending ? result : -result;
            });
            for (int i = 0; i < items.Count; i++)
            {
                Items[i] = items[i];
            }
            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
