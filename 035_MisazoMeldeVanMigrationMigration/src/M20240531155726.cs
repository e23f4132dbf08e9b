/*
 * Handles live projects at contract status 3 that lack a live resource-2 sync entry with a request
 * body: it soft-deletes their live resource 1 and 2 sync entries, then clears the contract link.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240531155726)]
public class M20240531155726 : FluentMigrator.Migration {
  public override void Up() {
    Execute.Sql(@"
UPDATE
    psi
SET
    psi.IsDeleted = 1
FROM
    ProjectSyncInfo AS psi
    INNER JOIN Project AS p ON psi.ProjectId = p.Id
WHERE
	p.IsDeleted = 0 
	AND p.GeminiConnectedContractStatus = 3
	AND psi.IsDeleted = 0 
	AND (psi.[Resource] = 1 OR psi.[Resource] = 2)
	AND NOT EXISTS(SELECT 1 FROM ProjectSyncInfo WHERE ProjectId = p.Id AND [Resource] = 2 AND RequestBody IS NOT NULL AND IsDeleted = 0)");

    // This must run after the first statement, because it resets the status to 0 and the first
    // statement matches only projects still at 3.
    Execute.Sql(@"
UPDATE
	p
SET
	p.GeminiConnectedContractId = NULL, p.GeminiConnectedContractStatus = 0
FROM
	Project AS p
WHERE
	p.IsDeleted = 0 
	AND p.GeminiConnectedContractStatus = 3
	AND NOT EXISTS(SELECT 1 FROM ProjectSyncInfo WHERE ProjectId = p.Id AND [Resource] = 2 AND RequestBody IS NOT NULL AND IsDeleted = 0)");
  }

  public override void Down() {
  }
}
