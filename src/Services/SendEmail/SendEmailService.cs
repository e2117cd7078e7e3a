/*
 * Turns an email request into a SendEmailIntegratedMessage and publishes it through the CAP
 * publisher, so the mail is delivered by whatever subscribes to that message and not inside this
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sysato.Module.Sys.IntegratedMessages;
using Moonlit.Cap;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.Services.SendEmail
{
    /// <summary>
    /// 系统消息发送服务!
    /// </summary>
    public class SendEmailService : IScopedDependency
    {
        private ICapPublisher capPublisher;

        public SendEmailService(ICapPublisher capPublisher)
        {
            this.capPublisher = capPublisher;
        }

        public async Task SendMessage(string title, string body,
            IList<string> to,
            string from,
            string cc = null, string bcc = null, string replyTo = null, bool isHtml = false)
        {
            var obj = new SendEmailIntegratedMessage()
            {
                Title = title,
                Body = body,
                To = string.Join(",", to),
                From = from,
                ReplyTo = replyTo,
                Bcc = bcc,
                Cc = cc,
                IsHtml = isHtml
            };
            await capPublisher.PublishAsync(obj);
        }
    }
}
