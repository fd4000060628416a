// Stand-in for the CAD host's API (SpaceClaim.Api.V14): named commands that the host updates and
// executes, and the state of a combo-box command.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace SpaceClaim.Api.V14
{
    public class ExecutionContext
    {
    }

    public class Command
    {
        static readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        internal Action Updating;
        internal Action<ExecutionContext, Rectangle> Executing;

        Command(string name)
        {
            Name = name;
            IsEnabled = true;
        }

        public string Name { get; private set; }
        public string Text { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public bool IsEnabled { get; set; }
        public object ControlState { get; set; }

        public static Command Create(string name)
        {
            Command command = new Command(name);
            lock (commands) commands[name] = command;
            return command;
        }

        /// <summary>The command made under that name, or null.</summary>
        public static Command GetCommand(string name)
        {
            Command command;
            lock (commands) commands.TryGetValue(name, out command);
            return command;
        }

        /// <summary>What the host does before it shows the command: lets it update its state.</summary>
        public void Update()
        {
            if (Updating != null) Updating();
        }

        /// <summary>What the host does when the user picks the command: update, then run it if enabled.</summary>
        public void Execute()
        {
            Update();
            if (IsEnabled && Executing != null) Executing(new ExecutionContext(), Rectangle.Empty);
        }
    }

    public class ComboBoxState
    {
        ComboBoxState(IList<string> items, int selectedIndex)
        {
            Items = new ReadOnlyCollection<string>(new List<string>(items));
            SelectedIndex = selectedIndex;
        }

        public IList<string> Items { get; private set; }
        public int SelectedIndex { get; private set; }

        public static ComboBoxState CreateFixed(IList<string> items, int selectedIndex)
        {
            return new ComboBoxState(items, selectedIndex);
        }
    }
}
