/*
 * Loads settings into a grid when the view becomes ready. InternalSettingsViewCommand passes
 * GetSettingsAsync on to a delegate it was given. Without one, it uses the interface's default
 * body, which returns an empty list. InternalSettingsView waits for its ViewReadyAsync hook, then
 * fetches the list through its current command while a progress bar runs. It binds the result to
 * bindSrcListItem, which feeds the grid's Text and Value columns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.InternalSettings
{
	public class InternalSettingsViewCommand : IInternalSettingsViewCommand
	{
		#region Private Member Variables (t:1, v:3)

		/// <summary>
		/// DefaultImplementation declares nothing, so calls through this field reach the
		/// interface's default method.
		/// </summary>
		private readonly IInternalSettingsViewCommand _impl = new DefaultImplementation();
		private readonly System.Func<Task<List<ListItem>>> _getSettingsAsync;

		#endregion

		#region Constructors (t:1)

		public InternalSettingsViewCommand(System.Func<Task<List<ListItem>>> getSettingsAsync = null)
		{
			// With a null delegate, GetSettingsAsync returns an empty list.
			_getSettingsAsync = getSettingsAsync ?? _impl.GetSettingsAsync;
		}

		#endregion

		#region Public Methods (t:1)

		public Task<List<ListItem>> GetSettingsAsync()
			=> _getSettingsAsync();

		#endregion

		#region Nested Types (t:1)

		private class DefaultImplementation : IInternalSettingsViewCommand
		{
		}

		#endregion
	}

	[Localization("76903f99-6db7-489c-8423-95a019c8960b")]
	public partial class InternalSettingsView : UserControlWithProgressBar, IInternalSettingsView
	{
		#region Private Member Variables (t:1, v:3)

		/// <summary>
		/// WithCommand can replace this after construction; ViewReadyAsync uses whichever command
		/// is set when it runs.
		/// </summary>
		private IInternalSettingsViewCommand _command;

		#endregion

		#region Public Methods (t:1, v:2)

		public void WithCommand(IInternalSettingsViewCommand command)
		{
			_command = command;
		}

		#endregion

		#region Properties (t:1, v:2)

		/// <summary>
		/// Write-only: each assignment swaps the binding source's list, and the grid shows the new
		/// rows.
		/// </summary>
		private List<ListItem> Settings { set => bindSrcListItem.DataSource = value; }

		#endregion

		#region Constructors (t:1, v:2)

		public InternalSettingsView(IInternalSettingsViewCommand command)
		{
			_command = command;
			InitializeComponent();
		}

		#endregion

		#region Event Methods (t:1)

		protected override async Task ViewReadyAsync()
		{
			await WithProgressBarAsync(async () =>
			{
				Settings = await _command.GetSettingsAsync();
			}, false);
		}

		#endregion
	}
}
