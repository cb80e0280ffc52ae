/*
 * Attached properties that make a RadComboBox react to selections in a RadTreeView inside it.
 * Setting EnableInnerTreeViewSelection adds a handler that moves a leaf pick into the combo and
 * closes the list, or resets the combo to a blank node for a parent pick. Setting CloseOnSelection
 * adds a handler that closes the list on any pick while that property is true. Both handlers
 * listen on the combo for the tree's routed SelectionChangedEvent and cast tree items to
 * HeirarchicalTreeNode.
 */
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace TreeViewRadDropDownButtonControl
{
    public class ComboBoxExtensions
    {
        /// <summary>
        /// The change callback runs on every change of value, false to true and true to false
        /// alike, and each run adds another handler; a target that is not a RadComboBox is ignored.
        /// </summary>
        public static readonly DependencyProperty EnableInnerTreeViewSelectionProperty =
            DependencyProperty.RegisterAttached("EnableInnerTreeViewSelection", typeof(bool), typeof(ComboBoxExtensions), new PropertyMetadata(InitializeTreeView));


        public static bool GetEnableInnerTreeViewSelection(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnableInnerTreeViewSelectionProperty);
        }

        public static void SetEnableInnerTreeViewSelection(DependencyObject obj, bool value)
        {
            obj.SetValue(EnableInnerTreeViewSelectionProperty, value);
        }



        public static bool GetCloseOnSelection(DependencyObject obj)
        {
            return (bool)obj.GetValue(CloseOnSelectionProperty);
        }

        public static void SetCloseOnSelection(DependencyObject obj, bool value)
        {
            obj.SetValue(CloseOnSelectionProperty, value);
        }
     


        public static readonly DependencyProperty CloseOnSelectionProperty =
            DependencyProperty.RegisterAttached("CloseOnSelection", typeof(bool), typeof(ComboBoxExtensions), new PropertyMetadata(InitializeCloseOnSelection));


        private static void InitializeTreeView(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var combo = d as RadComboBox;
            // Registered with handledEventsToo set to true, so it still runs for selection events
            // that an earlier handler has already marked handled.
            if (combo != null) combo.AddHandler(RadTreeView.SelectionChangedEvent, new SelectionChangedEventHandler((sender, e) =>
            {
                var tree = e.OriginalSource as RadTreeView;
                var cmb = (RadComboBox) sender;
                // The value is read at each pick, so every added handler follows the current setting.
                bool enable = Convert.ToBoolean(d.GetValue(EnableInnerTreeViewSelectionProperty));
                if (tree != null)
                {
                    if (tree.SelectedItem != null)
                    {
                        if (enable)
                        {
                            // A leaf, one with an empty Children list, becomes the combo's
                            // selection and closes the list; the cast throws if a tree item is of
                            // some other type.
                            if (!((HeirarchicalTreeNode)tree.SelectedItem).Children.Any())
                            {
                                cmb.SelectedItem = tree.SelectedItem;
                                cmb.IsDropDownOpen = false;
                            }

                            else
                            {
                                // The list stays open only for a parent with a positive Id; read
                                // before the reset, which a two-way binding hands on to the tree.
                                cmb.IsDropDownOpen = ((HeirarchicalTreeNode) tree.SelectedItem).Id > 0;
                                cmb.SelectedItem = new HeirarchicalTreeNode();
                            }
                        }
                        else
                        {
                            // With the property false, every non-null tree pick clears the combo
                            // to a blank node with Id 0 and closes the list.
                            cmb.SelectedItem = new HeirarchicalTreeNode();
                            cmb.IsDropDownOpen = false;
                        }
                    }

                }
            }), true);


        }


        /// <summary>
        /// Closes the list on any non-null tree selection, parent or leaf, while the property is
        /// true.
        /// </summary>
        private static void InitializeCloseOnSelection(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {

            // Unlike the handler above, this one is added without handledEventsToo, so it misses
            // events already marked handled; it reads the property from the combo on each pick.
            var combo = d as RadComboBox;
            if (combo != null)
                combo.AddHandler(RadTreeView.SelectionChangedEvent, new SelectionChangedEventHandler((sender, e) =>
                {
                    var tree = e.OriginalSource as RadTreeView;

                    if (tree != null)
                    {
                        if (tree.SelectedItem != null && GetCloseOnSelection(combo))
                        {
                            combo.IsDropDownOpen = false;
                        }
                    }
                }));
        }
    }
}
