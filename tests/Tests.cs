/*
 * Checks that HeirarchicalTreeNode compares by Id only against objects of exactly its type and
 * reports IsSelected changes. Also checks that the library's compiled resources hold the names
 * TreeViewRadCombo and treeView.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using TreeViewRadDropDownButtonControl;
using Xunit;

public class HeirarchicalTreeNodeTests
{
    class SubNode : HeirarchicalTreeNode { }

    [Fact]
    public void NodesAreEqualByIdOfTheExactType()
    {
        var node = new HeirarchicalTreeNode { Id = 5, Name = "a" };
        Assert.True(node.Equals(new HeirarchicalTreeNode { Id = 5, Name = "b" }));
        Assert.True(node.Equals((object)new HeirarchicalTreeNode { Id = 5, Name = "b" }));
        Assert.False(node.Equals((object)new HeirarchicalTreeNode { Id = 6, Name = "a" }));
        // A subclass with the same Id counts as unequal, so equality needs the exact runtime type,
        // not only a compatible one.
        Assert.False(node.Equals((object)new SubNode { Id = 5 }));
        Assert.False(node.Equals((object)null));
        // The hash is expected to be the Id itself, 5 here, which keeps it in step with Id-based
        // equality.
        Assert.Equal(5, node.GetHashCode());
    }

    [Fact]
    public void IsSelectedRaisesPropertyChanged()
    {
        var node = new HeirarchicalTreeNode();
        string changed = null;
        node.PropertyChanged += (s, e) => changed = e.PropertyName;
        node.IsSelected = true;
        Assert.Equal("IsSelected", changed);
        Assert.True(node.IsSelected);
    }
}

public class ComboLookTests
{
    [Fact]
    public void LibraryResourcesHoldTheStyleAndTreeThatCustomComboBoxLooksUp()
    {
        var assembly = typeof(HeirarchicalTreeNode).Assembly;
        using (var reader = new ResourceReader(assembly.GetManifestResourceStream("TreeViewRadDropDownButtonControl.g.resources")))
        {
            // WPF compiles Combo.xaml into a lowercase combo.baml entry inside the g.resources
            // stream; Single fails the test if that entry is missing or appears twice.
            var baml = (Stream)reader.Cast<DictionaryEntry>().Single(e => (string)e.Key == "combo.baml").Value;
            var bytes = new MemoryStream();
            baml.CopyTo(bytes);
            // BAML is binary, but the key and name strings inside it stay readable after UTF-8
            // decoding, which is enough for the Contains checks.
            var text = Encoding.UTF8.GetString(bytes.ToArray());
            Assert.Contains("TreeViewRadCombo", text);
            Assert.Contains("treeView", text);
        }
    }
}
