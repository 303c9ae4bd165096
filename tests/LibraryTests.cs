/*
 * xUnit tests that pin down three things: StateList's lookups, copying and sorted insertion, the
 * dropdown helpers on MyState, and StateItem's matching and ordering rules. File-based cases go
 * through FromFile, which loads a StateList from a temporary settings file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Library;
using Xunit;

public class StateListTests
{
    static StateList FromFile(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        StateList list = new StateList();
        list.Override(new InitFile(path));
        // Deleting the file at once is fine because the InitFile constructor has already read
        // every line with File.ReadAllLines.
        File.Delete(path);
        return list;
    }

    [Fact]
    public void BuiltInListIndexesByPositionAndCode()
    {
        StateList list = new StateList();
        // The indexer takes either a position or a code, and "N.Y." matches NY. Assert.Throws
        // needs exactly Exception, not a subclass.
        Assert.Equal(54, list.Count);
        Assert.Equal("AL", list[0].StateCode);
        Assert.Equal("New York", list["N.Y."].StateName);
        Assert.Throws<Exception>(() => list["ZZ"]);
    }

    [Fact]
    public void CopyHoldsItsOwnItemsAndTheDefault()
    {
        StateList list = new StateList();
        list.Default = "TX";
        // Renaming the copy's first item leaves the original untouched, so the copy holds separate
        // items, and it keeps Default.
        StateList copy = new StateList(list);
        copy[0].StateName = "Changed";
        Assert.Equal("Alabama", list[0].StateName);
        Assert.Equal(list.Count, copy.Count);
        Assert.Equal("TX", copy.Default);
    }

    [Fact]
    public void OverrideReplacesTheListSortedByName()
    {
        // " TX = Texas" is trimmed to key TX and value Texas. The file's three entries replace all
        // 54 built-in ones and are ordered by name.
        StateList list = FromFile("TX = Texas\nAK=Alaska\nMN=Minnesota\n");
        Assert.Equal(new[] { "AK", "MN", "TX" }, new[] { list[0].StateCode, list[1].StateCode, list[2].StateCode });
        Assert.Equal(3, list.Count);
        Assert.Equal("Texas", list.Code2Name("TX"));
    }

    [Fact]
    public void OverrideKeepsRepeatedKeysWithTheFirstValueAndSkipsLinesWithoutEquals()
    {
        // "[states]" has no '=' and is dropped. The keys are TX, AK, TX, and both TX entries get
        // the first value, Texas, so sorting gives Alaska, Texas, Texas.
        StateList list = FromFile("[states]\nTX=Texas\nAK=Alaska\nTX=Other\n");
        Assert.Equal(3, list.Count);
        Assert.Equal("Alaska", list[0].StateName);
        Assert.Equal("Texas", list[1].StateName);
        Assert.Equal("Texas", list[2].StateName);
    }

    [Fact]
    public void InsertGoesBeforeTheFirstLargerName()
    {
        StateList list = new StateList();
        // Insert returns the position where the item landed.
        Assert.Equal(4, list.Insert(new StateItem("AT", "Atlantis")));
        Assert.Equal("AT", list[4].StateCode);
    }

    [Fact]
    public void InsertPutsEqualNamesAfterAndAppendsToAnEmptyList()
    {
        StateList list = new StateList();
        // The name comparison ignores case, so "alaska" ties with the built-in Alaska entry and
        // goes right after it, at 2. On an emptied list the item goes to 0.
        Assert.Equal(2, list.Insert(new StateItem("XX", "alaska")));
        list.States.Clear();
        Assert.Equal(0, list.Insert(new StateItem("XX", "Alaska")));
    }

    [Fact]
    public void LookUpsFindCodesAndNames()
    {
        StateList list = new StateList();
        // Codes match whatever their case, and "Rhode-Island" with a hyphen still finds RI.
        Assert.Equal(33, list.IndexOf("ny"));
        Assert.Equal("Texas", list.Code2Name("tx"));
        Assert.Equal("RI", list.Name2Code("Rhode-Island"));
        string code = "tx", name = "";
        Assert.True(list.Resolve(ref code, ref name));
        Assert.Equal("TX", code);
        Assert.Equal("Texas", name);
    }

    [Fact]
    public void ResolveTriesTheCodeFirstThenTheNameAndLeavesRefsWhenNeitherIsFound()
    {
        StateList list = new StateList();
        // A code that is found wins and overwrites the name. With code ZZ the name "ohio" is used
        // and the code becomes OH. When neither is found, Resolve returns false and both refs keep
        // their values.
        string code = "CA", name = "Texas";
        Assert.True(list.Resolve(ref code, ref name));
        Assert.Equal("California", name);
        code = "ZZ"; name = "ohio";
        Assert.True(list.Resolve(ref code, ref name));
        Assert.Equal("OH", code);
        code = "ZZ"; name = "Nowhere";
        Assert.False(list.Resolve(ref code, ref name));
        Assert.Equal("ZZ", code);
        Assert.Equal("Nowhere", name);
    }
}

public class DropdownTests
{
    [Fact]
    public void DropFillAddsTheListsItems()
    {
        StateList list = new StateList();
        ComboBox combo = new ComboBox();
        list.DropFill(combo);
        Assert.Equal(54, combo.Items.Count);
        // The combo holds the list's own item objects, which is why Program can cast SelectedItem
        // back to StateItem.
        Assert.Same(list[0], combo.Items[0]);
    }

    [Fact]
    public void GetStateIndexAndItemPickFromTheDropdown()
    {
        ComboBox combo = new ComboBox();
        new StateList().DropFill(combo);
        MyState state = new MyState();
        Assert.Equal(33, state.GetStateIndex(combo, "N.Y."));
        Assert.Equal(-1, state.GetStateIndex(combo, "ZZ"));
        Assert.Equal("TX", state.GetStateItem(combo, "tx").StateCode);
    }

    [Fact]
    public void GetStateItemFallsBackToDefaultThenToTheFirstItem()
    {
        ComboBox combo = new ComboBox();
        new StateList().DropFill(combo);
        MyState state = new MyState();
        state.Default = "OH";
        // An unknown code falls back to Default's item. When Default is unknown too, the first
        // item, AL, is used.
        Assert.Equal("OH", state.GetStateItem(combo, "ZZ").StateCode);
        state.Default = "YY";
        Assert.Equal("AL", state.GetStateItem(combo, "ZZ").StateCode);
    }
}

public class ItemTests
{
    [Fact]
    public void ChangedReportsANewCodeIgnoringCase()
    {
        MyState state = new MyState();
        Assert.True(state.Changed(new StateItem("CA", "California")));
        Assert.Equal("California", state.StateName);
        // The same code in another case counts as no change, even though the name differs.
        Assert.False(state.Changed(new StateItem("ca", "Other")));
        Assert.True(state.Changed(new StateItem("TX", "Texas")));
        Assert.Equal("TX", state.StateCode);
    }

    [Fact]
    public void StateItemComparesCodesAndNames()
    {
        StateItem ny = new StateItem("NY", "New York");
        Assert.True(ny.IsEqual("N.Y."));
        Assert.True(ny.IsEqual("ny"));
        Assert.False(ny.IsEqual("NJ"));
        // Compare orders by name and ignores case, so "New York" sorts before "ohio". ToString
        // gives the code, which is the text the combo shows.
        Assert.True(ny.Compare(new StateItem("AA", "ohio")) < 0);
        Assert.True(ny.Compare(new StateItem("ZZ", "new york")) == 0);
        Assert.Equal("NY", ny.ToString());
    }
}
