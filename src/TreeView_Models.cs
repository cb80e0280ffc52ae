/*
 * Node model used by the combo box code, plus a selector that gives nodes with children the parent
 * template and all others the child template.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;

namespace TreeViewRadDropDownButtonControl
{
    #region Models

    public class HeirarchicalTreeNode : INotifyPropertyChanged
    {
        private bool _isSelected;
        public HeirarchicalTreeNode()
        {
            // Starting with an empty list lets the Children.Any() checks elsewhere treat a new
            // node as a leaf instead of failing on null.
            Children = new List<HeirarchicalTreeNode>();
        }


        public int Id { get; set; }
        public string Name { get; set; }
        public IList<HeirarchicalTreeNode> Children { get; set; }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                // Raised on every set, even when the value is unchanged; the empty delegate on the
                // event keeps it from being null here.
                PropertyChanged(this, new PropertyChangedEventArgs("IsSelected"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        #region overrides

        /// <summary>
        /// Nodes are equal by Id alone, so two nodes with Id 3 and different names match, and a
        /// blank node made by new matches any node whose Id is 0.
        /// </summary>
        public bool Equals(HeirarchicalTreeNode other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.Id == Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact type, so an instance of a derived class never equals a plain
            // node.
            if (obj.GetType() != typeof(HeirarchicalTreeNode)) return false;
            return Equals((HeirarchicalTreeNode)obj);
        }

        public override int GetHashCode()
        {
            return Id;
        }

        #endregion
    }

    #endregion

    #region Selector

    public class TreeNodeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ParentTemplate { get; set; }
        public DataTemplate ChildTemplate { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The cast throws for any item that is not a HeirarchicalTreeNode.
            if (((HeirarchicalTreeNode)item).Children.Any())
                return this.ParentTemplate;
            else
                return this.ChildTemplate;
        }
    }

    #endregion
}
