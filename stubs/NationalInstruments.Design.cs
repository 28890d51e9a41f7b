// Stand-in for the platform host: NationalInstruments.Design, the designer and the document commands.
using System.Windows.Input;
using NationalInstruments.Core;

namespace NationalInstruments.Design
{
    /// <summary>The commands of documents: each command is named by its field.</summary>
    public static class DocumentCommands
    {
        public static readonly RelayCommandEx CleanupDiagram = new RelayCommandEx(nameof(CleanupDiagram));
        public static readonly RelayCommandEx ControlLayoutGroupCommand = new RelayCommandEx(nameof(ControlLayoutGroupCommand));
        public static readonly RelayCommandEx Zoom = new RelayCommandEx(nameof(Zoom));
        public static readonly RelayCommandEx SwitchEditor = new RelayCommandEx(nameof(SwitchEditor));
        public static readonly RelayCommandEx Copy = new RelayCommandEx(nameof(Copy));
        public static readonly RelayCommandEx Cut = new RelayCommandEx(nameof(Cut));
        public static readonly RelayCommandEx Delete = new RelayCommandEx(nameof(Delete));
        public static readonly RelayCommandEx Paste = new RelayCommandEx(nameof(Paste));
        public static readonly RelayCommandEx Redo = new RelayCommandEx(nameof(Redo));
        public static readonly RelayCommandEx SelectAll = new RelayCommandEx(nameof(SelectAll));
        public static readonly RelayCommandEx Undo = new RelayCommandEx(nameof(Undo));
        public static readonly RelayCommandEx ShowOrHideDockedPalette = new RelayCommandEx(nameof(ShowOrHideDockedPalette));
        public static readonly RelayCommandEx EditIconCommand = new RelayCommandEx(nameof(EditIconCommand));
        public static readonly RelayCommandEx EditIconTemplateCommand = new RelayCommandEx(nameof(EditIconTemplateCommand));
        public static readonly RelayCommandEx SaveDocument = new RelayCommandEx(nameof(SaveDocument));
        public static readonly RelayCommandEx ShowGridlines = new RelayCommandEx(nameof(ShowGridlines));
    }

    /// <summary>The tool that takes the designer's input.</summary>
    public class DesignerTool
    {
        /// <summary>Gets the tool's input bindings.</summary>
        public InputBindingCollection InputBindings { get; } = new InputBindingCollection();
    }

    /// <summary>The view model of a designer's selection tool.</summary>
    public class SelectionToolViewModel
    {
        /// <summary>Gets the selection tool of the designer's view model.</summary>
        public static SelectionToolViewModel GetSelectionTool(DesignerViewModel viewModel) => viewModel.SelectionTool;
    }

    /// <summary>The selection tool view model of a designer tool.</summary>
    public class DesignerToolViewModel : SelectionToolViewModel
    {
        /// <summary>Gets the designer tool.</summary>
        public DesignerTool Tool { get; } = new DesignerTool();
    }

    /// <summary>The view model of a designer.</summary>
    public class DesignerViewModel
    {
        /// <summary>Gets the designer's selection tool.</summary>
        public SelectionToolViewModel SelectionTool { get; } = new DesignerToolViewModel();
    }

    /// <summary>The designer of a document.</summary>
    public class Designer
    {
        /// <summary>Gets the designer's view model.</summary>
        public DesignerViewModel ViewModel { get; } = new DesignerViewModel();
    }
}
