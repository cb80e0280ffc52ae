/*
 * A RadComboBox that styles itself from the TreeViewRadCombo resource and keeps its tree drop-down
 * open for parent nodes, closing it once a leaf is picked.
 */
using System;
using System.Windows;
using System.Linq;
using Telerik.Windows.Controls;

namespace TreeViewRadDropDownButtonControl
{
    public class CustomComboBox : RadComboBox
    {
        public CustomComboBox()
        {
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("/TreeViewRadDropDownButtonControl;component/Combo.xaml", UriKind.Relative) });
            Style = (Style)Resources["TreeViewRadCombo"];
            SelectionChanged += CustomComboBox_SelectionChanged;
        }

        private void CustomComboBox_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (SelectedItem != null)
            {
                // Marks the event handled when the new selection has children, so handlers that
                // skip handled events never see a parent pick.
                if (((HeirarchicalTreeNode)SelectedItem).Children.Any())
                    e.Handled = true;
            }
        }
      
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must hold a RadTreeView part named treeView, or the next line throws.
            var treeView = (RadTreeView)GetTemplateChild("treeView");
            treeView.SelectionChanged += (s, e) =>
                                             {
                                                 // A parent pick, one with any children, leaves the
                                                 // list open.
                                                 if (treeView.SelectedItem != null && !((HeirarchicalTreeNode)treeView.SelectedItem).Children.Any())
                                                 {
                                                     IsDropDownOpen = false;
                                                 }
                                             };
        }
    }
}
