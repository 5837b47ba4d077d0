/*
 * A sender that holds a link pair and sends a name, optionally with a postfix.
 */
namespace LinkNotifications
{
	internal interface ILinkSender
	{
		Utilities2.StringPair Link { get; set; }

		void Send(string name);

		void Send(string name, string postfix);
	}
}
