// Stand-in for the vendor's Telerik controls, which no registry here serves: only what this project
// calls, written from its callers and built on WPF's own ItemsControl and TreeView.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }
    }
}

namespace Telerik.Windows.Controls
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// Unlike Telerik's class, these arguments carry no lists of added or removed items; a handler
    /// in this stub can learn only the event and its source.
    /// </summary>
    public class SelectionChangedEventArgs : RadRoutedEventArgs
    {
        public SelectionChangedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }
    }

    public class DataTemplateSelector : System.Windows.Controls.DataTemplateSelector { }

    /// <summary>
    /// A list of items with a chosen one; its template (Combo.xaml) shows the drop-down.
    /// </summary>
    public class RadComboBox : ItemsControl
    {
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadComboBox));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(RadComboBox), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((RadComboBox)d).RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, d))));

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
            "IsDropDownOpen", typeof(bool), typeof(RadComboBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }
    }

    /// <summary>
    /// WPF's TreeView with a bindable SelectedItem and a bubbling SelectionChanged raised on each pick.
    /// </summary>
    public class RadTreeView : TreeView
    {
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

        public static new readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            "SelectedItem", typeof(object), typeof(RadTreeView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public new object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            SelectedItem = e.NewValue;
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, this));
        }
    }
}
