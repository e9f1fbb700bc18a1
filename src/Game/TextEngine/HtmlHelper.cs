/*
 * Checks and tracks the nesting of the rich-text tags color, size, b and i. Two case-insensitive
 * regexes find opening and closing tags, which are merged into one list in text order. Validate
 * pairs them on a fresh stack, while UpdateTagMatchStack pairs them on a stack kept across calls.
 * Calling GetLeftTag, then UpdateTagMatchStack on a piece of text, then GetRightTag gives the tags
 * to reopen before that piece and to close after it.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace Game.TextEngine
{
	public class HtmlHelper
	{
		Regex _leftTagPattern = new Regex("(?<color><color=(?:#[a-f0-9]{6}(?:[a-f0-9]{2})?|[a-z]+)>)|(?<size><size=\\d+>)|(?<b><b>)|(?<i><i>)", RegexOptions.IgnoreCase);
		Regex _rightTagPattern = new Regex("(?<color></color>)|(?<size></size>)|(?<b></b>)|(?<i></i>)", RegexOptions.IgnoreCase);
		string[] _matchGroupNames;
		Stack<Match> _blockTagStack;

		public HtmlHelper()
		{
			// Entry 0 is the whole-match group and the rest are the named groups. Both regexes use
			// the same names, so a name's index identifies a tag kind for opening and closing
			// matches alike.
			_matchGroupNames = _leftTagPattern.GetGroupNames();
			_blockTagStack = new Stack<Match>();
		}

		public bool Validate(string content)
		{
			List<Match> matchList = GetTagMatchList(content);

			return CheckTagMatchList( matchList );
		}

		List<Match> GetTagMatchList(string content)
		{
			MatchCollection leftTagMatchCollection = _leftTagPattern.Matches(content);
			MatchCollection rightTagMatchCollection = _rightTagPattern.Matches(content);

			List<Match> matchList = new List<Match>();

			int left_count = 0;
			int right_count = 0;

			// Merges the two index-sorted collections by position, so the list follows text order.
			// The two trailing loops append whatever one side has left over.
			while (left_count < leftTagMatchCollection.Count
				&& right_count < rightTagMatchCollection.Count)
			{
				if ( leftTagMatchCollection[left_count].Index < rightTagMatchCollection[right_count].Index )
				{
					matchList.Add(leftTagMatchCollection[left_count]);
					left_count ++;
				}
				else
				{
					matchList.Add(rightTagMatchCollection[right_count]);
					right_count ++;
				}
			}

			while (left_count < leftTagMatchCollection.Count)
			{
				matchList.Add(leftTagMatchCollection[left_count]);
				left_count ++;
			}

			while (right_count < rightTagMatchCollection.Count)
			{
				matchList.Add(rightTagMatchCollection[right_count]);
				right_count ++;
			}

			return matchList;
		}

		bool CheckTagMatchList(List<Match> matchList)
		{
			bool result = true;

			Stack<Match> stack = new Stack<Match>();
			foreach (Match match in matchList)
			{
				if (_rightTagPattern.IsMatch(match.Value))
				{
					// A closing tag must match the kind of the latest unclosed opening tag. For
					// example, "<b><i></b></i>" fails at the first "</b>".
					if (stack.Count > 0
						&& GetMatchGroupIndex(stack.Peek()) == GetMatchGroupIndex(match))
					{
						stack.Pop();
					}
					else
					{
						Debugger.LogError(string.Format("Error:  Unmatched right tag[index {0}, value {1}] found!!"
																	, match.Index
																	, match.Value));
						return false;
					}
				}
				else
				{
					stack.Push(match);
				}
			}

			// Each opening tag still on the stack is logged before the method returns false.
			while (stack.Count > 0)
			{
				Match match = stack.Pop();
				Debugger.LogError(string.Format("Error:  Unmatched left tag[index {0}, value {1}] found!!"
															, match.Index
															, match.Value));
				result = false;
			}

			return result;
		}

		int GetMatchGroupIndex(Match match)
		{
			int index = -1;
			for (int i = 1; i < _matchGroupNames.Length; i++)
			{
				if (!string.IsNullOrEmpty(match.Groups[_matchGroupNames[i]].Value))
				{
					index = i;
				}
			}

			return index;
		}

		string GetMatchGroupName(Match match)
		{
			return _matchGroupNames[GetMatchGroupIndex(match)];
		}

		public string GetLeftTag()
		{
			if (_blockTagStack.Count == 0)
				return string.Empty;

			// Stack.CopyTo writes the top element first, so reading the array backwards emits
			// opening tags outermost first. With <b> then <i> pushed, this gives "<b><i>", and
			// GetRightTag gives "</i></b>".
			Match[] matches = new Match[_blockTagStack.Count];
			_blockTagStack.CopyTo(matches, 0);

			StringBuilder sb = new StringBuilder();
			for (int i = matches.Length - 1; i >= 0; i--)
			{
				sb.Append(matches[i].Value);
			}
			return sb.ToString();
		}

		public string GetRightTag()
		{
			if (_blockTagStack.Count == 0)
				return string.Empty;

			Match[] matches = new Match[_blockTagStack.Count];
			_blockTagStack.CopyTo(matches, 0);

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < matches.Length; i++)
			{
				sb.Append(string.Format("</{0}>", GetMatchGroupName(matches[i])));
			}
			return sb.ToString();
		}

		public void UpdateTagMatchStack(string elementFragmentContent)
		{
			List<Match> matchList = GetTagMatchList(elementFragmentContent);

			foreach (Match match in matchList)
			{
				// Unlike CheckTagMatchList, a closing tag that does not match the top of the stack
				// is ignored here rather than reported.
				if (_rightTagPattern.IsMatch(match.Value))
				{
					if (_blockTagStack.Count > 0
						&& GetMatchGroupIndex(_blockTagStack.Peek()) == GetMatchGroupIndex(match))
					{
						_blockTagStack.Pop();
					}
				}
				else
				{
					_blockTagStack.Push(match);
				}
			}
		}
	}
}
