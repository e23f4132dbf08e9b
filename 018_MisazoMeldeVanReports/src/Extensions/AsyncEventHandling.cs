/*
 * Wraps the Save event of a SmallProjectTexts as an observable, so each raise runs an async
 * handler with the sender and event args.
 */
using System.Reactive.Linq;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Reports.Views.BudgetReport;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Reports.Extensions
{
    public static class AsyncEventHandling
    {
        /// <summary>
        /// Rx attaches to Save through the add lambda on subscribe and detaches through the remove
        /// lambda when disposed.
        /// </summary>
        public static IDisposable OnAsyncSave(
            this SmallProjectTexts texts,
            Func<object, SmallProjectTextsArgs, Task> handler) =>
            Observable.FromEventPattern<EventHandler<SmallProjectTextsArgs>, SmallProjectTextsArgs>(
                    h => texts.Save += h, h => texts.Save -= h)
                .SubscribeTask(c => handler(c.Sender, c.EventArgs))
                .DisposeWhen(texts);
    }
}
