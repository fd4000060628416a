// Stand-in for the CAD host's API (SpaceClaim.Api.V14.Extensibility): the base of an add-in's
// commands, and what the host calls on the class of an add-in that it loads.
using System.Drawing;

namespace SpaceClaim.Api.V14.Extensibility
{
    /// <summary>The host calls Connect when it loads the add-in; false means the add-in did not start.</summary>
    public interface IExtensibility
    {
        bool Connect();
    }

    /// <summary>The host calls Initialize once connected, for the add-in to make its commands.</summary>
    public interface ICommandExtensibility
    {
        void Initialize();
    }

    public abstract class CommandCapsule
    {
        readonly string name;
        readonly string text;
        readonly Image image;
        readonly string hint;

        protected CommandCapsule(string name, string text, Image image, string hint)
        {
            this.name = name;
            this.text = text;
            this.image = image;
            this.hint = hint;
        }

        /// <summary>Creates the command and joins it to OnUpdate and OnExecute.</summary>
        public Command Initialize()
        {
            Command command = Command.Create(name);
            command.Text = text;
            command.Image = image;
            command.Hint = hint;
            command.Updating = () => OnUpdate(command);
            command.Executing = (context, buttonRect) => OnExecute(command, context, buttonRect);
            return command;
        }

        protected virtual void OnUpdate(Command command)
        {
        }

        protected virtual void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
        }
    }
}
