/*
 * Supplies the current user's permission strings for authorization through SysUserAuthQuery. With
 * no signed-in user it asks for the anonymous permissions, and otherwise it asks for the
 * permissions of the user's id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sysato.AspNetCore;
using Sysato.AspNetCore.Authorization;
using Sysato.Module.Sys.Query;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys
{
    public class SysAuthServiceImpl : IAuthorizeService, IScopedDependency
    {
        private SysUserAuthQuery query;
        private ICurrentUserProvider currentUserProvider;
#nullable disable
        public SysAuthServiceImpl(SysUserAuthQuery authQuery, ICurrentUserProvider currentUserProvider)
        {
            query = authQuery;
            this.currentUserProvider = currentUserProvider;
        }

        public async Task<IList<string>> GetCurrentUserPermissions()
        {
            var user = currentUserProvider.GetCurrentUser();
            // A null user from the provider is the only sign of anonymous access, and any non-null
            // user is looked up by Id.
            if (user == null)
            {
                return await query.GetPermissionsByAnonymous();
            }
            else
            {
                return await query.GetPermissionsByUserId(user.Id);
            }
        }

    }
}
