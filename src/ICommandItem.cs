/*
 * Declares a command item: a title, an icon stream, a help link, Execute, and a save callback that
 * can be assigned.
 */
using System;
using System.IO;

namespace alleBex
{
	internal interface ICommandItem
	{
		string Title { get; }

		Stream IconResource { get; }

		Action SaveToRevit { get; set; }

		void Execute();

		string HelpLink { get; }
	}
}
