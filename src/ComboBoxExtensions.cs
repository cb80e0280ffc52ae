using System;
using System.Linq;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace TreeViewRadDropDownButtonControl
{
    public class ComboBoxExtensions
    {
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
            DependencyProperty.RegisterAttached("CloseOnSelection", typeof(bool), typeof(ComboBoxExtensions), new PropertyMetadata(InitializeTreeViewNew));


        /// <summary>
        /// Runs on each change of EnableInnerTreeViewSelection, so every change adds another
        /// handler.
        /// </summary>
        private static void InitializeTreeView(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {
            var combo = d as RadComboBox;
            // The value is read once here and captured, so the handler keeps the setting current
            // at attach time.
            bool enable = Convert.ToBoolean(d.GetValue(EnableInnerTreeViewSelectionProperty));
            // Passing true makes the handler also run for selection events already marked handled
            // inside the list.
            if (combo != null) combo.AddHandler(RadTreeView.SelectionChangedEvent, new SelectionChangedEventHandler((sender, e) =>
            {
                var tree = e.OriginalSource as RadTreeView;
                var cmb = (RadComboBox) sender;
                if (tree != null)
                {
                    if (tree.SelectedItem != null)
                    {
                        if (enable)
                        {
                            if (!((HeirarchicalTreeNode)tree.SelectedItem).Children.Any())
                            {
                                // Only a leaf becomes the combo's choice, and picking it closes
                                // the list.
                                cmb.SelectedItem = tree.SelectedItem;
                                cmb.IsDropDownOpen = false;
                            }

                            else
                            {
                                // A parent clears the choice by setting a fresh node with Id 0,
                                // which compares equal to any other Id 0 node.
                                cmb.SelectedItem = new HeirarchicalTreeNode();
                                // The list stays open only for a parent with a positive Id.
                                cmb.IsDropDownOpen = ((HeirarchicalTreeNode) tree.SelectedItem).Id > 0;
                            }
                        }
                        else
                        {
                            // With inner selection disabled, any tree pick resets the choice and
                            // closes the list.
                            cmb.SelectedItem = new HeirarchicalTreeNode();
                            cmb.IsDropDownOpen = false;
                        }
                    }

                }
            }), true);


        }


        /// <summary>
        /// Closes the list on any non-null tree selection, parent or leaf, regardless of the
        /// property value.
        /// </summary>
        private static void InitializeTreeViewNew(DependencyObject d, DependencyPropertyChangedEventArgs args)
        {

            var combo = d as RadComboBox;
            if (combo != null)
                combo.AddHandler(RadTreeView.SelectionChangedEvent, new SelectionChangedEventHandler((sender, e) =>
                {
                    var tree = e.OriginalSource as RadTreeView;

                    if (tree != null)
                    {
                        if (tree.SelectedItem != null)
                        {
                            combo.IsDropDownOpen = false;
                        }
                    }
                }));
        }
    }
}
