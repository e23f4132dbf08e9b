/*
 * Adds tooltips to a ribbon recent-list pin item: a callback supplied by the caller fills the
 * tooltip while the pin button is hovered, and a fixed text is shown while the pointer is over the
 * item's glyph. The item hooks the application-wide default tooltip controller when it is
 * constructed and unhooks it when it is disposed. It answers tooltip queries only after the base
 * class has asked CreateItemHandler for the handler whose hover state it reads.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Handler;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace Misazo.MeldeVan.Controls;

public class CustomRecentPinItem : RecentPinItem
{
    private RecentPinItemHandler _pinItemHandler;

    public CustomRecentPinItem(Action<RecentPinItemViewInfo, ToolTipControlInfo> config, string glyphTip)
    {
        // One tooltip object is reused for every query. Its Object is a new version 7 Guid, so the
        // handler can recognise queries about this item's own tip as well as queries about the
        // item.
        var tipInfo = new ToolTipControlInfo { ToolTipType = ToolTipType.Standard, Object = Guid.CreateVersion7(), ImmediateToolTip = true };
        ToolTipController.DefaultController.GetActiveObjectInfo += OnGetActiveInfo;
        Disposed += (_, _) => ToolTipController.DefaultController.GetActiveObjectInfo -= OnGetActiveInfo;

        void OnGetActiveInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs args)
        {
            if (_pinItemHandler is not null)
            {
                if (args.SelectedControl is RecentItemControl)
                {
                    if (args.SelectedObject == this || args.SelectedObject == tipInfo.Object)
                    {
                        if (_pinItemHandler.RecentItemInfo.IsPinButtonHovered)
                        {
                            config(_pinItemHandler.RecentItemInfo, tipInfo);
                            args.Info = tipInfo;
                        }
                        else if (_pinItemHandler.RecentItemInfo.IsHovered)
                        {
                            var bounds = _pinItemHandler.RecentItemInfo.GlyphBounds;
                            var position = args.ControlMousePosition;
                            // Edges count as inside, so a glyph at X 10 with width 16 accepts
                            // pointer X values from 10 to 26.
                            if (position.X >= bounds.X && position.X <= bounds.X + bounds.Width &&
                                position.Y >= bounds.Y && position.Y <= bounds.Y + bounds.Height)
                            {
                                tipInfo.Text = glyphTip;
                                args.Info = tipInfo;
                            }
                        }
                    }
                }
            }
        }
    }

    protected override RecentItemHandlerBase CreateItemHandler() => _pinItemHandler ??= new RecentPinItemHandler(this);
}
