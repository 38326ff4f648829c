/*
 * STAND-IN for the VSTO ribbon runtime (Microsoft.Office.Tools.Ribbon) and Office's
 * RibbonControlSize, which only Office on Windows supplies. It holds the members that EZCalc's
 * ribbon calls, plus what a host needs to drive them: raise a ribbon's Load, walk its tabs, groups
 * and items, and click a control. Layout calls do nothing, as nothing is drawn.
 */
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonControlEventArgs : EventArgs { }

    public class RibbonUIEventArgs : EventArgs { }

    /// <summary>
    /// What every tab, group and control has: a name, a label, and whether it is shown and enabled.
    /// </summary>
    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    /// <summary>
    /// A control that can be clicked. PerformClick does what a user's click does.
    /// </summary>
    public class RibbonControl : RibbonComponent
    {
        public event EventHandler<RibbonControlEventArgs> Click;

        public virtual void PerformClick()
        {
            if (Click != null)
                Click(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonButton : RibbonControl
    {
        public bool ShowImage { get; set; }
        public string OfficeImageId { get; set; }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
    }

    /// <summary>
    /// As on screen, the box flips before Click is raised.
    /// </summary>
    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class RibbonSeparator : RibbonControl { }

    public class RibbonMenu : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    /// <summary>
    /// A ribbon as its designer builds it. The host raises Load once the ribbon is handed to it.
    /// </summary>
    public class OfficeRibbon : System.ComponentModel.Component
    {
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event EventHandler<RibbonUIEventArgs> Load;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        public void PerformLoad()
        {
            if (Load != null)
                Load(this, new RibbonUIEventArgs());
        }
    }

    /// <summary>
    /// The ribbons an add-in made, found by their type.
    /// </summary>
    public class RibbonReadOnlyCollection : IEnumerable<OfficeRibbon>
    {
        private readonly List<OfficeRibbon> ribbons;

        public RibbonReadOnlyCollection(params OfficeRibbon[] ribbons)
        {
            this.ribbons = new List<OfficeRibbon>(ribbons);
        }

        public T GetRibbon<T>() where T : OfficeRibbon
        {
            foreach (OfficeRibbon ribbon in ribbons)
                if (ribbon is T)
                    return (T)ribbon;
            return null;
        }

        public IEnumerator<OfficeRibbon> GetEnumerator() { return ribbons.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
