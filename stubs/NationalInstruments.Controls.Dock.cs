// Stand-in for the platform host: NationalInstruments.Controls.Dock, the docking of tool windows.
using System.Windows.Controls;

namespace NationalInstruments.Controls.Dock
{
    /// <summary>A docked window that hosts a tool window's content.</summary>
    public class DockableWindow : ContentControl
    {
        /// <summary>Gets or sets whether the tab bar shows while the window is docked.</summary>
        public bool ShowWindowTabBarWhileDocked { get; set; } = true;

        /// <summary>Gets or sets whether the window can be collapsed.</summary>
        public bool AllowCollapse { get; set; } = true;
    }

    /// <summary>The area that holds the docked windows.</summary>
    public class DockSite
    {
        /// <summary>Gets or sets the width that the area has on screen.</summary>
        public double ActualWidth { get; set; }
    }

    /// <summary>Where a window is docked.</summary>
    public enum DockSituation
    {
        /// <summary>Beside the document.</summary>
        Document
    }

    /// <summary>How a tool window may be docked.</summary>
    public class DockingRules
    {
        /// <summary>Gets or sets whether the window can be tabbed.</summary>
        public bool AllowTab { get; set; }

        /// <summary>Gets or sets whether the window can float.</summary>
        public bool AllowFloat { get; set; }

        /// <summary>Gets or sets whether a double click docks or undocks the window.</summary>
        public bool AllowDoubleClickToggle { get; set; }

        /// <summary>Gets or sets whether the window can dock at the bottom.</summary>
        public bool AllowDockBottom { get; set; }

        /// <summary>Gets or sets whether the window can dock at the right.</summary>
        public bool AllowDockRight { get; set; }

        /// <summary>Gets or sets whether the window can dock at the left.</summary>
        public bool AllowDockLeft { get; set; }

        /// <summary>Gets or sets whether the window can dock at the top.</summary>
        public bool AllowDockTop { get; set; }

        /// <summary>Gets or sets whether the window can merge with another.</summary>
        public bool AllowMerge { get; set; }
    }
}
