/*
 * Turns protocol definition text into a Group of message and struct definitions.
 * ParseProtocolString splits the text into tokens and passes each to parse, which calls the
 * parseFuncs handler for the current state. Each handler checks its token, updates the type being
 * built and picks the next state. Open types sit on the helper stack, which allows nesting, and a
 * type is registered only at its closing brace. Grammar errors are mostly just logged; an
 * exception ends the parse. State and stack persist in fields between calls; only the group is
 * reset.
 */
using System;
using System.Collections.Generic;
namespace network.protocol
{
	public class ProtocolResolver
	{
		protected delegate void ParseFunction(string str,int line);

		private enum ParseState
		{
			/// <summary>
			/// PS_NOTHING has no handler, so parse ignores tokens in that state.
			/// </summary>
			PS_NOTHING = 0,
			PS_WAITING	= 1,
			PS_MSG_ID	= 2,
			PS_TYPE_NAME= 3,
			PS_TYPE_BEGIN = 4,
			PS_TYPE_CONTENT	= 5,
			PS_FIELD_NAME = 6,
			PS_FILED_WAITING_IF_ARRAY = 7,
			PS_FIELD_ARRAY_OVER = 8,
            PS_FIELD_MAP_KEY = 9,
            PS_FIELD_MAP_OVER = 10,
            PS_FIELD_DENGHAO = 11,
			PS_FIELD_ID = 12,
		};


		private ParseState state;
		private Field fieldHelper;
        private Group group = new Group();
        /// <summary>
        /// Stack of open types, innermost last; its top receives new fields and gives nested type
        /// names their prefix.
        /// </summary>
        private List<Struct> helper = new List<Struct>();
		private Dictionary<ParseState, ParseFunction> parseFuncs = new Dictionary<ParseState, ParseFunction>();

		public ProtocolResolver()
		{
			state = ParseState.PS_WAITING;
			fieldHelper = null;
                
			parseFuncs[ParseState.PS_WAITING] = parseWaiting;
			parseFuncs[ParseState.PS_MSG_ID] = parseMsgId;
			parseFuncs[ParseState.PS_TYPE_NAME] = parseTypeName;
			parseFuncs[ParseState.PS_TYPE_BEGIN] = parseTypeBegin;
			parseFuncs[ParseState.PS_TYPE_CONTENT] = parseTypeContent;
			parseFuncs[ParseState.PS_FIELD_NAME] = parseFieldName;
			parseFuncs[ParseState.PS_FILED_WAITING_IF_ARRAY] = parseWaitingIfArray;
			parseFuncs[ParseState.PS_FIELD_ARRAY_OVER] = parseFieldArrayOver;
            parseFuncs[ParseState.PS_FIELD_MAP_KEY] = parseFieldMapKey;
            parseFuncs[ParseState.PS_FIELD_MAP_OVER] = parseFieldMapOver;
            parseFuncs[ParseState.PS_FIELD_DENGHAO] = parseFieldDenghao;
			parseFuncs[ParseState.PS_FIELD_ID] = parseFieldId;
			
		}
		private bool IsBasicType(string type)
		{
            // A type is basic when ProtocolReadWriter has a value reader for it; any other name
            // must resolve to a struct.
            return ProtocolReadWriter.TypeValReadFuncs.ContainsKey(type);
		}



		private void parse(string str,int line)
		{

			if (!parseFuncs.ContainsKey(this.state))
			{
				return;
			}
			parseFuncs[state](str,line);
		}

		private void parseWaiting(string str,int line){
            // 收到.开头，就是一个新的类型
			if (str.Equals("."))
			{
                state = ParseState.PS_TYPE_NAME;
				return;
			}
		    // A duplicate name is only logged; the message is still built.
		    if (group.NameMsgs.ContainsKey(str))
	    	{
		    	UnityEngine.Debug.LogError("same msg name");
		    	OutputDebugger.Log("E", "same msg name");
		    }
            Msg msg = new Msg();
            msg.Name = str;
            helper.Add(msg);
            state = ParseState.PS_MSG_ID;
            

        }
		private void parseTypeName(string str,int line) {
			string typeName = str;
		    if (helper.Count != 0)
		    {
                Struct cur = helper[ helper.Count-1];
		        // The prefix is the innermost open type's name, which is already qualified. Inside
		        // message Login, ". Info" becomes Login.Info, and a type nested there becomes
		        // Login.Info.Item.
		        typeName = cur.Name + "." + typeName;
		    }
            if (group.Structs.ContainsKey(typeName))
		    {
                Debugger.LogError("same type name");
		    }
	        Struct s = new Struct();
            s.Name = typeName;
            helper.Add(s);
            state = ParseState.PS_TYPE_BEGIN;

		}
		private void parseMsgId(string str,int line)
		{
            
			
			// Convert.ToUInt16 throws on non-numeric text or on values above 65535, which ends the
			// parse through the catch in ParseProtocolString.
			UInt16 id = Convert.ToUInt16(str);

			if (id == 0)
			{
				Debugger.LogError("parse_msg_id error");
				
			}
            if (helper.Count == 0)
		    {
                Debugger.LogError("parse_msg_id error!!");

		    }
            if (group.IdMsgs.ContainsKey(id))
		    {
                Debugger.LogError("same msg id!!");

		    }

            // The top of the stack is the message that parseWaiting pushed just before this id
            // token.
            Struct cur = helper[helper.Count-1];
		    Msg curMsg = cur as Msg;
		    if (curMsg == null)
		    {
                Debugger.LogError("should be a msg");
		    }
		    curMsg.Id = id;

            state = ParseState.PS_TYPE_BEGIN;

		}

		private void parseTypeBegin(string str,int line)
		{
			if (str != "{")
			{
				Debugger.LogError("wrong input,here should be {");
			}
			state = ParseState.PS_TYPE_CONTENT;
		}

		private void parseTypeContent(string str,int line)
		{
			if (str == ".")
			{
				state = ParseState.PS_TYPE_NAME;
			}
			else if (str == "}")
			{
                // A type becomes usable by later fields only once it is popped and registered
                // here, so it must be closed before a field names it.
                Struct cur = helper[helper.Count - 1];
                Msg curMsg = cur as Msg;
                helper.RemoveAt(helper.Count - 1);
                if (curMsg != null)
                {
                    group.IdMsgs.Add(curMsg.Id, curMsg);
                    group.NameMsgs.Add(curMsg.Name, curMsg);
                }
                else
                {
                    group.Structs.Add(cur.Name, cur);
                }

			    // An empty stack means a top-level definition ended; otherwise parsing continues
			    // in the enclosing type's body.
			    if (helper.Count == 0)
                {
                    state = ParseState.PS_WAITING;
                }
			}
			else
			{
                if (helper.Count == 0)
                {
                    Debugger.LogError("parse_msg_id error!!");
                }
                string realtype = str;
                if (!IsBasicType(str))
                {
                    // Lookup goes from the outermost open type inward and takes the first hit.
                    // With Login.Info open, field type Item tries Login.Item, then
                    // Login.Info.Item, then the bare name.
                    for (int i = 0; i < helper.Count; i++ )
                    {
                        string tryType = helper[i].Name + "." + str;
                        if (group.Structs.ContainsKey(tryType))
                        {
                            realtype = tryType;
                            break;
                        }
                    }
                    if (realtype == str && !group.Structs.ContainsKey(realtype))
                    {
                        Debugger.Log("str: {0},  real_type: {1}", str, realtype);
                        Debugger.LogError("type is not exist!!");
                    }
                }
                
                fieldHelper = new Field();
                fieldHelper.Type = realtype;
				state = ParseState.PS_FILED_WAITING_IF_ARRAY;
			}
			
		}


		private void parseWaitingIfArray(string str,int line)
		{
			// Both "[ ]" and "< key >" set IsArray; a map differs only in having Key set.
			if (str == "[")
			{
				fieldHelper.IsArray = true;
				state = ParseState.PS_FIELD_ARRAY_OVER;
			}
            else if (str == "<")
            {
                fieldHelper.IsArray = true;
                state = ParseState.PS_FIELD_MAP_KEY;
            }
			else
			{
				// With no bracket, this token is already the field name, so it is handled here
				// instead of in the next state.
				parseFieldName(str,line);
			}
		}
		private void parseFieldArrayOver(string str,int line)
		{
			if (str != "]")
			{
				Debugger.LogError("bad grammar,here should be a ']'");
			}
			state = ParseState.PS_FIELD_NAME;
		}
        private void parseFieldMapKey(string str, int line)
        {
            if (string.IsNullOrEmpty(str))
            {
                Debugger.LogError("map key should not be empty");
            }

            fieldHelper.Key = str;
            state = ParseState.PS_FIELD_MAP_OVER;
        }
        private void parseFieldMapOver(string str, int line)
        {
            if (str != ">")
            {
                Debugger.LogError("bad grammar,here should be a ']'");
            }
            state = ParseState.PS_FIELD_NAME;
        }

        private void parseFieldName(string str,int line)
		{
			fieldHelper.Name = str;
			state = ParseState.PS_FIELD_DENGHAO;
		}

        private void parseFieldDenghao(string str, int line)
        {
            if (str != "=")
            {
                Debugger.LogError("missing = here");
            }

            state = ParseState.PS_FIELD_ID;
        }

		private void parseFieldId(string str,int line)
		{
			UInt16 id = Convert.ToUInt16(str);
			// Valid ids are 1 to 31; an out-of-range id is logged and still stored after the byte
			// cast.
			if (id > 31 || id <= 0)
			{
                Debugger.LogError("parse field id error,id should in range[0,31]");
			}
			fieldHelper.Id = (byte)id;

		    Struct cur = helper[helper.Count - 1];
			if (cur.GetField(fieldHelper.Name) != null)
			{
				Debugger.LogError("same field name");
			}
			if (cur.GetField(id) != null)
			{
				Debugger.LogError("same field id");
			}
			cur.Fields[fieldHelper.Name] = fieldHelper;
			cur.IdFields[(UInt16)fieldHelper.Id] = fieldHelper;

			// Returning to PS_TYPE_CONTENT lets the next token start another field, a nested type
			// or the closing brace.
			fieldHelper = null;
			state = ParseState.PS_TYPE_CONTENT;
		}

		

		public  Group ParseProtocolString(string str)
		{
            group.ResetProto();
			int length = str.Length;
			// Each token is ended with '\0', and DeleteEnding cuts there, so leftovers from a
			// longer earlier token are dropped. After "Account", the token "id" leaves "id", '\0',
			// "ount" and yields "id".
			char[] construct = new char[128];
			bool isCommentLine = false;
			int c = 0;
			int realLine = 1;


			try
			{
				for (int i = 0; i < length;i++)
				{
					char now = str[i];
					// Only '\n' ends a line; '\r' counts as whitespace, so CRLF text tokenizes the
					// same way.
					if (isLine(now))
					{
						// 有产生的单词
						if (c > 0)
						{
							construct[c] = '\0';
							c = 0;
							string convertStr = DeleteEnding(new string(construct));
							parse(convertStr,realLine);
						}
						++realLine;
						isCommentLine = false;
						continue;
					}
					// 这一行都是注释
					if (isCommentLine == true)
					{
						continue;
					}
					// Letters, digits and underscores build names and numbers: "Login 1001 {"
					// yields Login, 1001 and {.
					if (Char.IsLetterOrDigit(now) || now == '_')
					{
						construct[c] = now;
						++c;
						continue;
					}
					if (Char.IsWhiteSpace(now))
					{
						if (c > 0)
						{
							construct[c] = '\0';
							c = 0;
							string convertStr = DeleteEnding(new string(construct));
							parse(convertStr,realLine);
						}
						continue;
					}


					// Each symbol is a token by itself and also ends any token before it, so "a=1"
					// gives a, = and 1.
					if (isSymbol(now))
					{
						if (c > 0)
						{
							construct[c] = '\0';
							
							string convertStr = DeleteEnding(new string(construct));
							parse(convertStr, realLine);
							
						}
						
						construct[0] = now;
						construct[1] = '\0';
						c = 0;

						string convert = DeleteEnding(new string(construct));
						parse(convert, realLine);
						continue;
					}
					// A single '-' starts a comment that runs to the end of the line; the word
					// before it is still parsed.
					if (now == '-')
					{
						isCommentLine = true;
						if (c > 0)
						{
							construct[c] = '\0';
							
							string convertStr = DeleteEnding(new string(construct));
							parse(convertStr,realLine);
						}
						c = 0;
						continue;
					}
					// Any other character is logged and skipped without ending the current token,
					// so "ab#cd" becomes the one token abcd.
					Debugger.Log("wrong grammer");
					OutputDebugger.Log("I", "wrong grammer");
				}
				// Flushes the last token when the text does not end with a newline.
				if (c > 0)
				{
					construct[c] = '\0';
					c = 0;
					string convertStr = DeleteEnding(new string(construct));
					parse(convertStr,realLine);
				}
			}
			catch (Exception e)
			{
				Debugger.Log(e.Message);
				Debugger.Log(e.StackTrace);
                OutputDebugger.Log("E", e.Message + e.StackTrace);
			}


			// After an exception, this is the group as filled up to that point.
			return group;
		}

		
		private bool isSymbol(char one)
		{
            return one == '.'
                || one == '=' || one == '{'
                || one == '}' || one == '[' || one == ']' || one == '<' || one == '>';
		}
		private bool isLine(char one)
		{
			if (one == '\n')
				return true;
			return false;
		}

		private string DeleteEnding(string str)
		{
			// 删除0
			str = str.Remove(str.IndexOf('\0'));
			return str;
		}

	}
}
