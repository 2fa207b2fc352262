// Plain stand-in for the DevExpress grid menu arguments.
namespace DevExpress.Xpf.Grid
{
    using System;
    using System.Collections.ObjectModel;
    using DevExpress.Xpf.Bars;

    /// <summary>
    ///   Which part of the grid a context menu belongs to.
    /// </summary>
    public enum GridMenuType
    {
        Column,
        RowCell,
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    /// <summary>
    ///   Raised before a grid menu opens; the <see cref="Customizations"/> are applied to it in
    ///   their order.
    /// </summary>
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridMenuType menuType)
        {
            this.MenuType = menuType;
            this.Customizations = new Collection<IControllerAction>();
        }

        public GridMenuType MenuType { get; private set; }

        public Collection<IControllerAction> Customizations { get; private set; }
    }
}
