/*
 * Describes a binary message schema and converts Lua tables to and from its wire form. A Group
 * holds Msg and Struct definitions looked up by code or name, and each Struct maps field names and
 * ids to Field entries that give a type, an array flag and an optional key. ProtocolReadWriter
 * writes each field of a Lua table as a key byte (id shifted left 3, wire type in the low 3 bits)
 * followed by its value. Structs and arrays carry an int32 byte-length prefix that is back-filled
 * once their contents are written. Reading walks key bytes into fresh Lua tables and skips ids the
 * Struct does not know by their wire type. Init has to have run before writing, or scalar fields
 * are tagged with the wrong wire type.
 */
using System;
using System.Collections.Generic;

namespace network.protocol
{
    /// <summary>
    /// One entry of a Struct. Type is either a primitive name listed in TypeValReadFuncs or the
    /// name of another Struct in the Group.
    /// </summary>
    public class Field
    {
        public string Name;
        public string Type;
        /// <summary>
        /// Travels in the upper 5 bits of the key byte, so only 0..31 round-trip: Id 33 shifts to
        /// 264, the byte cast keeps 8, and ReadOneKey sees id 1.
        /// </summary>
        public byte Id;
        /// <summary>
        /// An array is written as an int32 byte length, a uint16 element count, then the elements,
        /// none of which has a key byte of its own.
        /// </summary>
        public bool IsArray;
        /// <summary>
        /// Used only for arrays of structs: when set, each element is stored in the Lua result
        /// under the value of its own field of this name instead of under its 1-based position.
        /// </summary>
        public string Key;
        public Field()
        {
            this.Id = 0;
            this.IsArray = false;
        }
    }

    /// <summary>
    /// WriteCustom looks fields up by Lua key name and ReadOneKey by wire id, so a field has to be
    /// in both maps to round-trip.
    /// </summary>
    public class Struct
    {
        public string Name;
        public Dictionary<string, Field> Fields;
        public Dictionary<UInt16, Field> IdFields;
        public Struct()
        {
            this.Fields = new Dictionary<string, Field>();
            this.IdFields = new Dictionary<ushort, Field>();
        }

        /// <summary>
        /// Returns null for an unknown id, which makes ReadOneKey skip that field's bytes.
        /// </summary>
        public Field GetField(ushort id)
        {
            if (!IdFields.ContainsKey(id))
            {
                return null;
            }
            return IdFields[id];
        }

        /// <summary>
        /// Returns null for an unknown name, which makes WriteCustom leave that Lua key out.
        /// </summary>
        public Field GetField(string name)
        {
            if (!Fields.ContainsKey(name))
            {
                return null;
            }
            return Fields[name];
        }
    }

    /// <summary>
    /// A message is a Struct with a 16-bit code; its request and reply bodies are separate Structs,
    /// found by appending ".req" or ".ret" to its Name.
    /// </summary>
    public class Msg : Struct
    {
        public UInt16 Id;
        public Msg ()
        {
            this.Id = 0;
        }
    }

    /// <summary>
    /// Holds messages by code and by name, plus every Struct type, the ".req" and ".ret" bodies
    /// included, by name.
    /// </summary>
    public class Group
    {
        public Dictionary<UInt16, Msg> IdMsgs;
        public Dictionary<string, Msg> NameMsgs;
        public Dictionary<string, Struct> Structs;

        public Group()
        {
            this.ResetProto();
        }

        public Msg GetMsg(ushort id)
        {
            if (!this.IdMsgs.ContainsKey(id))
            {
                return null;
            }
            return this.IdMsgs[id];
        }

        public Msg GetMsg(string name)
        {
            if (!this.NameMsgs.ContainsKey(name))
            {
                return null;
            }
            return this.NameMsgs[name];
        }

        /// <summary>
        /// Returns null when no Struct has the name; for a nested field this makes ReadOneValue
        /// skip the bytes instead of parsing them.
        /// </summary>
        public Struct GetType(string name)
        {
            if (!this.Structs.ContainsKey(name))
            {
                return null;
            }
            return this.Structs[name];
        }

        /// <summary>
        /// Clears the three maps in place instead of replacing them, so any reference already held
        /// to them sees the cleared state. The first call, from the constructor, creates them.
        /// </summary>
        public void ResetProto()
        {
            if (this.IdMsgs != null)
            {
                this.IdMsgs.Clear();
            }
            else
            {
                this.IdMsgs = new Dictionary<ushort, Msg>();
            }
            if (this.NameMsgs != null)
            {
                this.NameMsgs.Clear();
            }
            else
            {
                this.NameMsgs = new Dictionary<string, Msg>();
            }
            if (this.Structs != null)
            {
                this.Structs.Clear();
            }
            else
            {
                this.Structs = new Dictionary<string, Struct>();
            }
        }
    }

    public class ProtocolReadWriter
    {
        /// <summary>
        /// Stored in the low 3 bits of each key byte. The numeric values 0..5 are what goes on the
        /// wire, so reordering the members changes the format.
        /// </summary>
        public enum WireType
        {
            WT_SMALL_NUMBER,
            WT_MIDDLE_NUMBER,
            WT_BIG_NUMBER,
            WT_SUPER_NUMBER,
            /// <summary>
            /// Arrays and struct values: an int32 byte count follows the key byte.
            /// </summary>
            WT_LENGTH_DELIMI,
            /// <summary>
            /// Strings: ReadOneKey skips an unknown one by reading a uint16 length after the key
            /// byte.
            /// </summary>
            WT_STRING
        };

        public delegate void ProtocolReadFunc(ByteBuffer buffer);
        public delegate void ProtocolWriteFunc(ByteBuffer buffer);

        /// <summary>
        /// Maps each primitive type name to its wire type and byte size. Only the wire type (Key)
        /// is read, by WriteOneKey, and the map stays empty until Init runs.
        /// </summary>
        public static Dictionary<string, KeyValuePair<WireType, int>> DataTypeInfo = new Dictionary<string, KeyValuePair<WireType, int>>();
        /// <summary>
        /// Only its key set is consulted, as the test for whether a Field.Type is primitive; every
        /// value is null.
        /// </summary>
        public static Dictionary<string, ProtocolReadFunc> TypeValReadFuncs = new Dictionary<string, ProtocolReadFunc>()
        {
            { "int8", null },
            { "uint8", null },
            { "bool", null },
            { "int16", null },
            { "uint16", null },
            { "int32", null },
            { "uint32", null },
            { "int64", null },
            { "uint64", null },
            { "float", null },
            { "double", null },
            { "string", null }
        };

        /// <summary>
        /// Adds keys to a static dictionary, so a second call throws on a duplicate key. A string
        /// has a wire type of its own, as its length prefix (2 bytes) differs from the 4-byte one
        /// of arrays and structs.
        /// </summary>
        public void Init()
        {
            DataTypeInfo.Add("int8", new KeyValuePair<WireType, int>(WireType.WT_SMALL_NUMBER, 1));
            DataTypeInfo.Add("uint8", new KeyValuePair<WireType, int>(WireType.WT_SMALL_NUMBER, 1));
            DataTypeInfo.Add("bool", new KeyValuePair<WireType, int>(WireType.WT_SMALL_NUMBER, 1));
            DataTypeInfo.Add("int16", new KeyValuePair<WireType, int>(WireType.WT_MIDDLE_NUMBER, 2));
            DataTypeInfo.Add("uint16", new KeyValuePair<WireType, int>(WireType.WT_MIDDLE_NUMBER, 2));
            DataTypeInfo.Add("int32", new KeyValuePair<WireType, int>(WireType.WT_BIG_NUMBER, 4));
            DataTypeInfo.Add("uint32", new KeyValuePair<WireType, int>(WireType.WT_BIG_NUMBER, 4));
            DataTypeInfo.Add("int64", new KeyValuePair<WireType, int>(WireType.WT_SUPER_NUMBER, 8));
            DataTypeInfo.Add("uint64", new KeyValuePair<WireType, int>(WireType.WT_SUPER_NUMBER, 8));
            DataTypeInfo.Add("float", new KeyValuePair<WireType, int>(WireType.WT_BIG_NUMBER, 4));
            DataTypeInfo.Add("double", new KeyValuePair<WireType, int>(WireType.WT_SUPER_NUMBER, 8));
            DataTypeInfo.Add("string", new KeyValuePair<WireType, int>(WireType.WT_STRING, 2));
        }

        /// <summary>
        /// Writes the request body for a message code into buff from a Lua table. An unknown code
        /// gives a null Msg, and msg.Name then throws NullReferenceException.
        /// </summary>
        public void Req(ushort code, ByteBuffer buff, NorneLix.LuaTable reader, Group group)
        {
            Msg msg = group.GetMsg(code);
            Struct st = group.GetType(msg.Name + ".req");
            WriteCustom(reader, buff, st, group);
        }

        /// <summary>
        /// The server's side of a message (the stand-in game server uses it): Ret writes a reply
        /// body by "&lt;msg&gt;.ret", RecvReq reads a request body by "&lt;msg&gt;.req".
        /// </summary>
        public void Ret(ushort code, ByteBuffer buff, NorneLix.LuaTable reader, Group group)
        {
            WriteCustom(reader, buff, group.GetType(group.GetMsg(code).Name + ".ret"), group);
        }

        public void RecvReq(ushort code, ByteBuffer buff, NorneLix.LuaTable writer, Group group)
        {
            ReadCustom(writer, buff, group.GetType(group.GetMsg(code).Name + ".req"), group, buff.LeftSize());
        }

        /// <summary>
        /// Emits one keyed value for each Lua key that names a field of st, in the table's
        /// iteration order. Keys with no matching field are dropped, and fields absent from the
        /// table are not written at all, so the reader never sees them.
        /// </summary>
        private void WriteCustom(NorneLix.LuaTable reader, ByteBuffer buff, Struct st, Group group, Field fieldParent = null, bool isTableObject = false)
        {
            foreach (var lk in reader.Keys)
            {
                string key = lk.ToString();
                Field field = st.GetField(key);
                if (field == null)
                {
                    continue;
                }
                WriteFiled(reader, buff, group, field);
            }
        }

        /// <summary>
        /// Writes the key byte, then either a single value or an array block whose length and count
        /// are placeholders, patched once the elements are out.
        /// </summary>
        private void WriteFiled(NorneLix.LuaTable reader, ByteBuffer buff, Group group, Field field)
        {
            WriteOneKey(field, buff);
            if (field.IsArray)
            {
                // The buffer's current length is taken as the offset of the length prefix, which
                // ReplaceInt32 patches below.
                int indexSize = buff.ToBytes().Length;
                buff.WriteInt(0);//写长度
                int countIndex = buff.ToBytes().Length;
                buff.WriteUint16(0);//写数量
                ushort count = 0;
                // The Lua value is cast straight to a table, so a non-table value throws
                // InvalidCastException, and a nil one fails with NullReferenceException at Keys.
                NorneLix.LuaTable tb = (NorneLix.LuaTable)reader[field.Name];
                foreach (var key in tb.Keys)
                {
                    // Each key is unboxed as double, so the array table needs numeric keys.
                    // Elements follow the table's key iteration order.
                    WriteOneVal(tb, buff, field, group, (double)key, true);
                    count += 1;
                }
                // Counts the bytes after the int32 prefix, the 2-byte count included: three int32
                // elements give 2 + 12 = 14.
                int num = buff.ToBytes().Length - indexSize - 4;
                buff.ReplaceUshort(countIndex, count);
                buff.ReplaceInt32(indexSize, num);
            }
            else
            {
                WriteOneVal(reader, buff, field, group);
            }
        }

        /// <summary>
        /// Lua numbers arrive boxed as double, so each numeric case unboxes to double first and
        /// then narrows with a C# cast; a value of another boxed type throws InvalidCastException.
        /// </summary>
        private void WriteOneVal(NorneLix.LuaTable reader, ByteBuffer buff, Field field, Group group, double key = 0, bool isArray = false)
        {
            Object val = null;
            if (!isArray)
            {
                val = reader[field.Name];
            }
            else
            {
                val = reader[key];
            }
            if (TypeValReadFuncs.ContainsKey(field.Type))
            {
                switch(field.Type)
                {
                    // int8 goes through short so that a negative value keeps its low 8 bits: -56
                    // becomes byte 200, which ReadOneValue turns back into -56.
                    case "int8":
                        {
                            short s = (short)(double)val;
                            buff.WriteByte((byte)s);
                            break;
                        }
                    case "uint8":
                        {
                            ushort s = (ushort)(double)val;
                            buff.WriteByte((byte)s);
                            break;
                        }
                    // Written as 1 or 0; the reader treats only 1 as true.
                    case "bool":
                        {
                            bool temp = (bool)val;
                            if (temp)
                            {
                                buff.WriteByte(1);
                            }
                            else
                            {
                                buff.WriteByte(0);
                            }
                            break;
                        }
                    case "int16":
                        {
                            Int16 s = (Int16)(double)val;
                            buff.WriteInt16(s);
                            break;
                        }
                    case "uint16":
                        {
                            UInt16 s = (UInt16)(double)val;
                            buff.WriteUint16(s);
                            break;
                        }
                    case "int32":
                        {
                            int s = (int)(double)val;
                            buff.WriteInt(s);
                            break;
                        }
                    case "uint32":
                        {
                            UInt32 s = (UInt32)(double)val;
                            buff.WriteUint(s);
                            break;
                        }
                    case "int64":
                        {
                            Int64 s = (Int64)(double)val;
                            buff.WriteLong(s);
                            break;
                        }
                    case "uint64":
                        {
                            UInt64 s = (UInt64)(double)val;
                            buff.WriteUlong(Convert.ToUInt64(s));
                            break;
                        }
                    case "float":
                        {
                            float s;
                            s = (float)(double)val;
                            buff.WriteFloat(Convert.ToSingle(s));
                            break;
                        }
                    case "double":
                        {
                            double s = (double)val;
                            buff.WriteDouble(s);
                            break;
                        }
                    case "string":
                        {
                            string s = (string)val;
                            buff.WriteString(s);
                            break;
                        }
                }
            }
            else//struct
            {
                // Uses the same placeholder-and-patch scheme as arrays: an int32 zero is written,
                // the nested fields follow, then the zero is replaced by the byte count after it.
                int indexSize = buff.ToBytes().Length;
                buff.WriteInt(0);//写长度,先写个大小
                // Field.Type names the nested Struct, and the Lua value has to be a table.
                Struct new_type = group.GetType(field.Type);
                NorneLix.LuaTable tb = (NorneLix.LuaTable)val;
                WriteCustom(tb, buff, new_type, group);
                // Example: a nested struct holding one int32 field writes a key byte plus 4 bytes,
                // so num is 5.
                int num = (buff.ToBytes().Length - indexSize - 4);
                buff.ReplaceInt32(indexSize, num);//替换实际的大小
            }
        }

        /// <summary>
        /// The key byte is (Id &lt;&lt; 3) | wire type: Id 5 of type int32 gives (5 &lt;&lt; 3) | 2
        /// = 42.
        /// </summary>
        private void WriteOneKey(Field field, ByteBuffer buff)
        {
            if (field.IsArray)
            {
                // Arrays are tagged length-delimited whatever their element type, so a reader that
                // does not know the id skips them by the int32 prefix.
                byte wKey = (byte)((field.Id << 3) | (byte)WireType.WT_LENGTH_DELIMI);
                buff.WriteUnit8(wKey);
            }
            else if (DataTypeInfo.ContainsKey(field.Type))
            {
                // Scalars take their wire type from DataTypeInfo. Without Init they fall through
                // to the last branch and are tagged length-delimited.
                byte wKey = (byte)(field.Id << 3 | (byte)DataTypeInfo[field.Type].Key);
                buff.WriteUnit8(wKey);
            }
            else
            {
                // Any type name not in DataTypeInfo is treated as a nested struct.
                byte wKey = (byte)((field.Id << 3) | (byte)WireType.WT_LENGTH_DELIMI);
                buff.WriteUnit8(wKey);
            }
        }

        /// <summary>
        /// Reads a reply body for the code into the given Lua table, using the ".ret" Struct.
        /// </summary>
        public void RecvRet(ushort code, ByteBuffer buff, NorneLix.LuaTable writer, Group group)
        {
            Msg msg = group.GetMsg(code);
            Struct st = group.GetType(msg.Name + ".ret");
            ReadCustom(writer, buff, st, group, buff.ToBytes().Length);
        }

        /// <summary>
        /// Reads keyed fields until length bytes are used up from the current position or 32 fields
        /// have been read, whichever comes first. A field the schema does not know still counts
        /// toward the 32.
        /// </summary>
        private void ReadCustom(NorneLix.LuaTable writer, ByteBuffer bytebuff, Struct st, Group group, int length)
        {
            // rleft is the LeftSize at which this struct's bytes end: 100 left and a length of 30
            // give 70, so reading stops once 70 or fewer remain.
            int rleft = bytebuff.LeftSize() - length;
            int count = 1;
            // count starts at 1, so at most 32 ReadField calls happen per struct.
            while (count <= 32 && bytebuff.LeftSize() > rleft)
            {
                count += 1;
                ReadField(writer, bytebuff, st, group);
            }
        }

        private void ReadField(NorneLix.LuaTable writer, ByteBuffer bytebuff, Struct st, Group group)
        {
            // Consumes the key byte; for an unknown id it also consumes the value and returns
            // null, and nothing is stored.
            Field field = ReadOneKey(bytebuff, st);
            if (field == null)
            {
                return;
            }

            if (field.IsArray)
            {
                // len counts the uint16 count plus the element bytes, as WriteFiled computes it.
                int len = bytebuff.ReadInt();
                ushort count = bytebuff.ReadUshort();
                int rLeft = bytebuff.LeftSize() - len;
                NorneLix.LuaTable tb = NorneLix.Lua.Inst.NewTable();
                writer[field.Name] = tb;
                int countRead = 1;
                // Stops after count elements or when the byte bound is reached. Elements go to
                // keys 1..count, which matches Lua's 1-based arrays, unless the field has a Key
                // (see ReadOneValue).
                while (countRead <= count && bytebuff.LeftSize() > rLeft)
                {
                    ReadOneValue(tb, bytebuff, field, group, countRead, true);
                    countRead += 1;
                }
            }
            else
            {
                ReadOneValue(writer, bytebuff, field, group);
            }
        }

        /// <summary>
        /// Splits the key byte into the id (upper 5 bits) and the wire type (lower 3): 42 gives id
        /// 5 and type 2, WT_BIG_NUMBER.
        /// </summary>
        private Field ReadOneKey(ByteBuffer bytebuff, Struct st)
        {
            byte key = bytebuff.ReadByte();
            ushort id = (ushort)(key >> 3);
            int type = key & 7;
            WireType tp = (WireType)type;
            Field field = st.GetField(id);
            // A known field is returned with its value still unread. Its Field.Type, not the wire
            // type, then decides how that value is read.
            if (field != null)
            {
                return field;
            }

            // Unknown ids are skipped by wire type alone. Wire types 6 and 7 have no case, so len
            // stays 0 and only the key byte is used up.
            int len = 0;
            switch (tp)
            {
                case WireType.WT_SMALL_NUMBER:
                    len = 1;
                    break;
                case WireType.WT_MIDDLE_NUMBER:
                    len = 2;
                    break;
                case WireType.WT_BIG_NUMBER:
                    len = 4;
                    break;
                case WireType.WT_SUPER_NUMBER:
                    len = 8;
                    break;
                case WireType.WT_LENGTH_DELIMI:
                    // Arrays and structs are skipped by their int32 prefix (for arrays it counts
                    // the count and the elements).
                    len = bytebuff.ReadInt();
                    break;
                case WireType.WT_STRING:
                    len = bytebuff.ReadUshort();
                    break;
            }
            bytebuff.Consume(len);
            return null;
        }

        /// <summary>
        /// Stores one value under field.Name or, for an array element, under arryIndex. Numbers are
        /// stored with their C# integral or floating type.
        /// </summary>
        private void ReadOneValue(NorneLix.LuaTable writer, ByteBuffer bytebuff, Field field, Group group, int arryIndex = 0, bool isArray = false)
        {
            if (TypeValReadFuncs.ContainsKey(field.Type))
            {
                switch(field.Type)
                {
                    case "int8":
                        {
                            byte v = bytebuff.ReadByte();
                            int vv = (int)v;
                            // Sign-extends the byte: 200 - 256 = -56.
                            if (v >= 128)
                            {
                                vv -= 256;
                            }
                            if (isArray)
                            {
                                writer[arryIndex] = vv;
                            }
                            else
                            {
                                writer[field.Name] = vv;
                            }
                            break;
                        }
                    case "uint8":
                        {
                            byte v = bytebuff.ReadByte();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                // A single uint8 is stored as uint, while an array element stays a
                                // byte.
                                writer[field.Name] = (uint)v;
                            }
                            break;
                        }
                    case "bool":
                        {
                            byte v = bytebuff.ReadByte();
                            if (isArray)
                            {
                                // Only byte 1 reads as true; 0, 2 and any other value read as
                                // false.
                                if (v == 1)
                                {
                                    writer[arryIndex] = true;
                                }
                                else
                                {
                                    writer[arryIndex] = false;
                                }
                            }
                            else
                            {
                                if (v == 1)
                                {
                                    writer[field.Name] = true;
                                }
                                else
                                {
                                    writer[field.Name] = false;
                                }
                            }
                            break;
                        }
                    case "int16":
                        {
                            Int16 v = bytebuff.ReadShort();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "uint16":
                        {
                            UInt16 v = bytebuff.ReadUshort();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "int32":
                        {
                            int v = bytebuff.ReadInt();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "uint32":
                        {
                            UInt32 v = bytebuff.ReadUint();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "int64":
                        {
                            Int64 v = bytebuff.ReadLong();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "uint64":
                        {
                            UInt64 v = bytebuff.ReadUlong();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "string":
                        {
                            string v = bytebuff.ReadString();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "float":
                        {
                            float v = bytebuff.ReadFloat();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                    case "double":
                        {
                            double v = bytebuff.ReadDouble();
                            if (isArray)
                            {
                                writer[arryIndex] = v;
                            }
                            else
                            {
                                writer[field.Name] = v;
                            }
                            break;
                        }
                }
            }
            else//struct
            {
                // The table is created even when the type is unknown, so the field still appears
                // in the result, empty.
                NorneLix.LuaTable tb = NorneLix.Lua.Inst.NewTable();
                // len is the byte count after the prefix, as WriteOneVal patched it.
                int len = bytebuff.ReadInt();
                Struct new_type = group.GetType(field.Type);
                if(new_type == null)
                {
                    // Unknown struct type: its bytes are skipped whole.
                    bytebuff.Consume(len);
                }
                else
                {
                    // ReadCustom stops at len bytes or at 32 fields.
                    ReadCustom(tb, bytebuff, new_type, group, len);
                }

                if (isArray)
                {
                    if(String.IsNullOrEmpty(field.Key))
                    {
                        writer[arryIndex] = tb;
                    }
                    else
                    {
                        // Keyed by the element's own field value: with Key "id", an element whose
                        // id is 7 lands at writer[7], and a later element with the same id
                        // replaces it.
                        writer[tb[field.Key]] = tb;
                    }
                }
                else
                {
                    writer[field.Name] = tb;
                }
            }
        }
    }
}
