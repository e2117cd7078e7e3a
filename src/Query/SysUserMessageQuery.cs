/*
 * Builds each user's message summary, made of the unread count and the three newest messages, from
 * the message query. The summary is cached per user for one hour under the key sys_user_message:
 * followed by the id. RemoveCache deletes that entry, so callers that add or change messages must
 * call it for the summary to update before the hour ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.Caching;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Query;

public class SysUserMessageQuery : IScopedDependency
{
    private readonly ISysQuery<SysUserMessage> _sysUserMessageQuery;
    private readonly IHybridCache _cache;

    public SysUserMessageQuery(ISysQuery<SysUserMessage> sysUserMessageQuery, IHybridCache cache)
    {
        _sysUserMessageQuery = sysUserMessageQuery;
        _cache = cache;
    }

    private string GetUserMessageCacheKey(long userId)
    {
        return "sys_user_message:" + userId;
    }
    
    public async Task<SysUserMessageSummary> GetSysUserNewMessage(long? userId)
    {
        // A null or zero user id gets an empty summary without touching the cache or the database.
        if (userId == null || userId == 0)
        {
            return new SysUserMessageSummary();
        }
        
        //获取缓存 key
        var messageCacheKey = GetUserMessageCacheKey(userId.Value);
        
        return await _cache.GetOrCreateAsync(messageCacheKey, async s =>
        {
            // Both reads share this filtered query; CountAsync and the ordered Take(3) each run as
            // a separate database query.
            var query = _sysUserMessageQuery.GetQuery().Where(x => x.ToUserId == userId);
            var unreadMessageCount = await query.CountAsync(x => x.IsRead == false);
            var messages = await query.OrderByDescending(x => x.CreatedAt).Take(3).ToListAsync();
            return new SysUserMessageSummary
            {
                UnreadCount = unreadMessageCount,
                LatestMessages = messages
            };
        }, TimeSpan.FromHours(1));
    }
    
    public async Task RemoveCache(long userId)
    {
        await _cache.RemoveAsync(GetUserMessageCacheKey(userId));
    }
}

public class SysUserMessageSummary
{
    public int UnreadCount { get; set; }
    public List<SysUserMessage> LatestMessages { get; set; } = new List<SysUserMessage>();
}
