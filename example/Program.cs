// The library's example: a window with a CustomComboBox and two RadComboBoxes that use ComboBoxExtensions.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using TreeViewRadDropDownButtonControl;

/// <summary>
/// Builds a small tree of nodes: one parent with two leaves, plus a lone leaf. Loads the
/// TreeViewRadCombo style from the library's Combo.xaml. Shows the same nodes in three controls
/// stacked in one window: a CustomComboBox, a styled RadComboBox with inner tree selection enabled,
/// and a styled RadComboBox that closes on selection.
/// </summary>
static class Program
{
    [STAThread]
    static void Main()
    {
        // The Application comes first: the relative pack URI that CustomComboBox loads needs it.
        var app = new Application();
        var parent = new HeirarchicalTreeNode { Id = 1, Name = "Parent" };
        parent.Children.Add(new HeirarchicalTreeNode { Id = 2, Name = "First leaf" });
        parent.Children.Add(new HeirarchicalTreeNode { Id = 3, Name = "Second leaf" });
        // All three controls share this one list, so each shows the same parent with its two
        // children and the lone leaf.
        var nodes = new List<HeirarchicalTreeNode> { parent, new HeirarchicalTreeNode { Id = 4, Name = "Lone leaf" } };

        // The relative URI names the TreeViewRadDropDownButtonControl assembly, so the dictionary
        // is read from that library's compiled resources, not from the example.
        var look = new ResourceDictionary { Source = new Uri("/TreeViewRadDropDownButtonControl;component/Combo.xaml", UriKind.Relative) };
        var style = (Style)look["TreeViewRadCombo"];
        var inner = new RadComboBox { Style = style, ItemsSource = nodes };
        ComboBoxExtensions.SetEnableInnerTreeViewSelection(inner, true);
        var closing = new RadComboBox { Style = style, ItemsSource = nodes };
        ComboBoxExtensions.SetCloseOnSelection(closing, true);

        var panel = new StackPanel();
        panel.Children.Add(new CustomComboBox { ItemsSource = nodes });
        panel.Children.Add(inner);
        panel.Children.Add(closing);
        app.Run(new Window { Title = "Tree drop-down", Width = 300, Height = 200, Content = panel });
    }
}
