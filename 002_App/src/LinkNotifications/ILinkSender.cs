namespace LinkNotifications
{
	/// <summary>
	/// Sends notifications by name through the link set in Link.
	/// </summary>
	internal interface ILinkSender
	{
		byAIE6gdJ8DHcCBYWub.JZhQl4g4PcKfloyTJ0l Link { get; set; }

		void Send(string name);

		/// <summary>
		/// Overload that also sends a postfix with the name.
		/// </summary>
		void Send(string name, string postfix);
	}
}
