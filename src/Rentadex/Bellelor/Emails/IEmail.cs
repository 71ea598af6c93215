/*
 * Members each message type supplies so Email can build a SendGrid message.
 */
namespace Rentadex.Bellelor.Emails
{
    public interface IEmail
    {
        string From { get;  }
        string FromName { get;  }
        string To { get;  }
        string Subject { get; }
        string Body();
    }
}
