// Stand-in for the Moonlit framework's CAP publisher (Moonlit.Cap). No broker is served here, so the
// stand-in is the bus itself: each message is queued in process under its type's [Topic], as JSON.
using System.Collections.Concurrent;
using System.Reflection;
using System.Text.Json;
using Moonlit.Messaging;

namespace Moonlit.Cap
{
    public interface ICapPublisher
    {
        Task PublishAsync<T>(T message);
    }

    public class InProcessCapPublisher : ICapPublisher
    {
        /// <summary>What was published, oldest first, for a consumer in this process to read.</summary>
        public ConcurrentQueue<(string Topic, string Json)> Messages { get; } = new();

        public Task PublishAsync<T>(T message)
        {
            var topic = typeof(T).GetCustomAttribute<TopicAttribute>()?.Name
                ?? throw new InvalidOperationException(typeof(T) + " has no [Topic]");
            Messages.Enqueue((topic, JsonSerializer.Serialize(message)));
            return Task.CompletedTask;
        }
    }
}
