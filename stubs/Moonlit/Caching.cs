// Stand-in for the Moonlit framework's hybrid cache (Moonlit.Caching): the in-memory level alone,
// handed on to Microsoft.Extensions.Caching.Memory.
using Microsoft.Extensions.Caching.Memory;

namespace Moonlit.Caching
{
    /// <summary>
    /// The factory runs once a key; its value, null included, is returned until it expires or is removed.
    /// </summary>
    public interface IHybridCache
    {
        T GetOrCreate<T>(string key, Func<string, T> factory, TimeSpan expiry);
        Task<T> GetOrCreateAsync<T>(string key, Func<string, Task<T>> factory, TimeSpan expiry);
        void Remove(string key);
        Task RemoveAsync(string key);
    }

    public class MemoryHybridCache(IMemoryCache cache) : IHybridCache
    {
        public T GetOrCreate<T>(string key, Func<string, T> factory, TimeSpan expiry) =>
            cache.GetOrCreate(key, entry =>
            {
                entry.AbsoluteExpirationRelativeToNow = expiry;
                return factory(key);
            })!;

        public async Task<T> GetOrCreateAsync<T>(string key, Func<string, Task<T>> factory, TimeSpan expiry) =>
            (await cache.GetOrCreateAsync(key, entry =>
            {
                entry.AbsoluteExpirationRelativeToNow = expiry;
                return factory(key);
            }))!;

        public void Remove(string key) => cache.Remove(key);

        public Task RemoveAsync(string key)
        {
            cache.Remove(key);
            return Task.CompletedTask;
        }
    }
}
