/*
 * Builds the database backup screen. The constructor sets the caption from the database name and
 * gives the view one command carrying four delegates: the backup folder under application data,
 * the database name, and the two backup routines below. Each routine forwards to the database
 * maintenance service and returns a BackupResult, either a success naming the directory or URL, or
 * the caught exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using MediatR;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Tenant.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

public class DatabaseBackupPresenter : Presenter<IDatabaseBackupView>
{
    private readonly IDbMaintenance _dbMaintenance;
    private readonly IMediator _mediator;

    public DatabaseBackupPresenter(IDatabaseBackupView view, ISqlServerInfo serverInfo,
            ISpecialFolder specialFolder, IDbMaintenance dbMaintenance, IMediator mediator)
        : base(view)
    {
        _dbMaintenance = dbMaintenance;
        _mediator = mediator;
        View.Caption = string.Format(Resources.BackUpCaption, serverInfo.DatabaseName);
        // Folder and name are passed as lambdas, so they are read each time the view asks for
        // them, not once here.
        View.WithCommand(new DatabaseBackupViewCommand(
            () => specialFolder.ApplicationData("Backups"),
            () => serverInfo.DatabaseName,
            BackupToDiskAsync,
            BackupToUrlAsync));
    }

    private async Task<BackupResult> BackupToDiskAsync(string backupsPath, CancellationToken cancellationToken)
    {
        try
        {
            await _dbMaintenance.BackupToDiskAsync(backupsPath, cancellationToken).ConfigureAwait(false);
            return new BackupSuccess {Directory = backupsPath};
        }
        catch (Exception e)
        {
            // Any failure, cancellation included, comes back as a result value through
            // BackupResult's conversion from Exception instead of propagating.
            return e;
        }
    }


    private async Task<BackupResult> BackupToUrlAsync(string sasTokenUrl, CancellationToken cancellationToken)
    {
        // This call sits outside the try, so a failed tenant lookup propagates to the caller
        // instead of becoming a BackupResult.
        var tenantName = await _mediator.Send(new GetTenantDisplayName(), cancellationToken).ConfigureAwait(false);
        var url = new Url(sasTokenUrl);
        var sasToken = url.Query;
        var urlWithoutToken = url.RemoveQuery().ToString();//it cannot have trailing slash for sql azure backup command
        var urlWithFilePath = url.RemoveQuery().AppendPathSegments(tenantName).ToString();

        try
        {
            await _dbMaintenance.BackupToUrlAsync(urlWithFilePath, urlWithoutToken, sasToken, cancellationToken)
                .ConfigureAwait(false);
            return new BackupSuccess {Url = urlWithFilePath};
        }
        catch (Exception e)
        {
            return e;
        }
    }
}
