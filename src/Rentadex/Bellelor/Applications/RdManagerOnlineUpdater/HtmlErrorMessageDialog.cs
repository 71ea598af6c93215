using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// Shows a failed download: the addresses that were asked for and, for each server error,
    /// its status and the error page the server sent back, as text.
    /// </summary>
    public partial class HtmlErrorMessageDialog : Form
    {
        private Exception exception;

        public HtmlErrorMessageDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The download's exception: an AggregateException whose inner exceptions include
        /// WebExceptions carrying the server's error page as their message (with the exception
        /// of the failed request as their inner exception).
        /// </summary>
        public Exception Exception
        {
            get => exception;
            set
            {
                exception = value;
                summaryLabel.Text = value == null ? string.Empty : Summarize(value);
                errorPageTextBox.Text = value == null ? string.Empty : Describe(value);
            }
        }

        /// <summary>
        /// The text of an HTML page: its title and body without tags, scripts and styles, with
        /// line breaks where blocks end and character references decoded.
        /// </summary>
        public static string HtmlToText(string html)
        {
            if (string.IsNullOrWhiteSpace(html))
            {
                return string.Empty;
            }

            var text = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", match =>
                match.Groups[1].Value.Equals("head", StringComparison.OrdinalIgnoreCase)
                    ? Regex.Match(match.Value, @"<title\b[^>]*>(.*?)</title\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value + "\n"
                    : string.Empty,
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<(br|hr)\b[^>]*>|</(p|div|h[1-6]|li|tr|title|pre|fieldset|legend)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            var lines = text.Split('\n')
                            .Select(line => Regex.Replace(line, @"[ \t\r\f\v]+", " ").Trim())
                            .Where(line => line.Length > 0);
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// The exception's own message: an AggregateException adds the messages of its inner
        /// exceptions (here the error pages) to it, which are shown below it instead.
        /// </summary>
        private static string Summarize(Exception exception)
        {
            var message = exception.Message;
            if (exception is AggregateException aggregateException && aggregateException.InnerExceptions.Count > 0)
            {
                var innerMessagesStart = message.IndexOf(" (" + aggregateException.InnerExceptions[0].Message, StringComparison.Ordinal);
                if (innerMessagesStart >= 0)
                {
                    message = message.Substring(0, innerMessagesStart);
                }
            }

            return message;
        }

        private static string Describe(Exception exception)
        {
            var innerExceptions = exception is AggregateException aggregateException
                ? aggregateException.Flatten().InnerExceptions
                : (IEnumerable<Exception>)new[] { exception };
            // The size of a file is asked for before it is downloaded, so a missing file fails twice
            // with the same error: each error is shown once.
            return string.Join(Environment.NewLine + Environment.NewLine, innerExceptions.Select(DescribeOne).Distinct());
        }

        private static string DescribeOne(Exception innerException)
        {
            var description = new StringBuilder();

            // The request's own exception holds the response: its address and status.
            if ((innerException.InnerException as WebException ?? innerException as WebException)?.Response is HttpWebResponse response)
            {
                description.AppendLine($"{(int)response.StatusCode} {response.StatusDescription}: {response.ResponseUri}");
            }

            var page = HtmlToText(innerException.Message);
            description.Append(page.Length > 0 ? page : innerException.InnerException?.Message ?? innerException.GetType().Name);
            return description.ToString();
        }

        private void HtmlErrorMessageDialog_Load(object sender, EventArgs e)
        {
            Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.HtmlErrorMessageDialog.Text",
                "Download Failed");
            okButton.Text = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.HtmlErrorMessageDialog.OkButton.Text",
                "OK");
            ActiveControl = okButton;
        }
    }
}
