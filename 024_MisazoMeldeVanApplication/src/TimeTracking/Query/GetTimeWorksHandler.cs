/*
 * Loads time entries for the current user, after first asking the injected permission handler what
 * that user may read. The permission result decides whether entries are limited to the user's own
 * projects. Optional date and project filters are then added, and related records are loaded with
 * the entries. Finally each loaded entry is linked to its children within the same result.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public class GetTimeWorksHandler : IRequestHandler<GetTimeWorks,List<Timework>>
{
    private readonly IApplicationDbContext _db;
    private readonly IUser _user;
    private readonly IRequestHandler<GetUserPermission, Domain.Custom.UserPermission> _getUserPermission;

    public GetTimeWorksHandler(
        IApplicationDbContext db, 
        IUser user, 
        IRequestHandler<GetUserPermission, Domain.Custom.UserPermission> getUserPermission)
    {
        _db = db;
        _user = user;
        _getUserPermission = getUserPermission;
    }

    public async Task<List<Timework>> Handle(GetTimeWorks request, CancellationToken cancel)
    {
        var permission = await _getUserPermission.Handle(new GetUserPermission(_user.Id), cancel).ConfigureAwait(false); 
        
        IQueryable<Timework> query = _db.Timework;
        
        // Without the TimeRegistration_ReadChildren read right, only entries whose project has a
        // UserProject row for the current user id are returned.
        if(!permission.HasReadRight(Right.TimeRegistration_ReadChildren))
                query = query.Where(c =>  c.Project.UserProject.Any(e=>e.UserId==_user.Id));
        
        // Both date bounds test WorktimeFrom and are inclusive; a null bound adds no filter.
        if(request.DateFrom!=null)
            query= query.Where(c=>c.WorktimeFrom >= request.DateFrom.Value);
        if(request.DateTo!=null)
            query= query.Where(c=>c.WorktimeFrom <= request.DateTo.Value);
        
        // A null or empty project id both mean no project filter.
        if(request.ProjectId != null && request.ProjectId != Guid.Empty)
            query= query.Where(c=>c.ProjectId == request.ProjectId);

        var list = await query.Include(c => c.Worker).Include(c => c.Machine).Include(c => c.Project).Include(c => c.CostGroup).Include(c => c.FeeCode).ToListAsync(cancel);

        // Children are linked only when they are in this filtered list, so a child outside the
        // date or project range never shows in its parent's InverseParent.
        foreach (var item in list)
        {
            foreach (var e in list.Where(e => e.ParentId == item.Id))        
            {
                item.InverseParent.Add(e);
            }
        }

        
        return list;
    }

}
