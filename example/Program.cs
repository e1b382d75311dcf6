using System;
using System.IO;
using Norsavo.MetaTagFactory;

namespace Norsavo.MetaTagFactory.Example
{
	/// <summary>
	/// Finds the keyword phrases of a page's editable areas, as a calling program does.
	/// Arguments: a page file, then an optional encrypted licence key.
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.WriteLine("usage: Example page.html [encrypted-licence-key]");
				return 2;
			}

			try
			{
				if (args.Length > 1)
					MetaTagFactoryLock.UnLockEncrypted(args[1]);

				FrontPageRegion page = new FrontPageRegion(File.ReadAllText(args[0]), "All", null);
				Console.WriteLine("Selected regions: " + String.Join(", ", page.SelectedRegionsIdentifiers));
				string content = page.GetSelectedContent();
				Console.WriteLine(content);

				Sentence sentence = new Sentence();
				string[] words = content.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < words.Length; i++)
				{
					sentence.AddWord(new Word(words[i], i));
				}
				sentence.CalculatePhrases();
				foreach (Phrase phrase in sentence.Phrases)
				{
					Console.WriteLine(phrase.Text);
				}
				return 0;
			}
			catch (InvalidOperationException e)
			{
				Console.WriteLine(e.Message);
				return 1;
			}
		}
	}
}
