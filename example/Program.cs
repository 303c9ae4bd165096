/*
 * Builds a window with a dropdown of states and a label that shows the chosen state's name. An
 * optional first argument names a settings file whose entries replace the built-in list. An
 * optional second argument picks the starting selection.
 */
using System;
using System.Windows.Forms;
using Library;

// Example: mono example/bin/Debug/net48/Example.exe [settings-file] [code]
static class Program
{
    static void Main(string[] args)
    {
        StateList list = new StateList();
        // An empty first argument skips the settings file, so a starting code can be given alone,
        // as in Example.exe "" TX.
        if (args.Length > 0 && args[0] != String.Empty)
            list.Override(new InitFile(args[0]));
        MyState state = new MyState();

        Form form = new Form();
        form.Text = "States";
        ComboBox combo = new ComboBox();
        combo.DropDownStyle = ComboBoxStyle.DropDownList;
        combo.SetBounds(10, 10, 120, 24);
        Label label = new Label();
        label.SetBounds(140, 12, 200, 24);
        form.Controls.Add(combo);
        form.Controls.Add(label);

        combo.SelectedIndexChanged += delegate
        {
            if (state.Changed((StateItem)combo.SelectedItem))
                label.Text = state.StateName;
        };
        // The combo is filled before the selection is set because GetStateItem searches the
        // combo's items. The handler is attached first, so setting the starting item already fills
        // the label.
        list.DropFill(combo);
        combo.SelectedItem = state.GetStateItem(combo, args.Length > 1 ? args[1] : String.Empty);
        Application.Run(form);
    }
}
