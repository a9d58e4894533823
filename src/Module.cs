/*
 * Sends one email through SMTP from null-terminated sbyte strings, returning -1 without a
 * recipient, 1 when sending throws HttpException, and 0 otherwise.
 */
using System.Runtime.CompilerServices;
using System.Security;
using System.Web.Mail;

class Module
{
	public static unsafe int E_SendEmail(sbyte* server_name, sbyte* s_to, sbyte* s_from, sbyte* Subject, sbyte* body, sbyte* att)
	{
		if (s_to == null)
			return -1;

		MailMessage MyMail = new MailMessage();
		MyMail.To = new string(s_to);
		// A null pointer or an empty string leaves the field unset.
		if (s_from != null && *s_from != 0)
			MyMail.From = new string(s_from);
		if (Subject != null && *Subject != 0)
			MyMail.Subject = new string(Subject);
		if (body != null && *body != 0)
			MyMail.Body = new string(body);
		MyMail.Attachments.Clear();
		if (att != null && *att != 0) {
			MailAttachment MyAttachment = new MailAttachment(new string(att));
			MyMail.Attachments.Add(MyAttachment);
		}
		try {
			// SmtpServer is static, so a null name reuses the server set by an earlier call.
			if (server_name != null)
				SmtpMail.SmtpServer = new string(server_name);
			SmtpMail.Send(MyMail);
		} catch (System.Web.HttpException) {
			return 1;
		}

		return 0;
	}
}
