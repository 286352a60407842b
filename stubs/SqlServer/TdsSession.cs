// 替身说明：SQL Server 替身的协议部分，讲 Mono 的 System.Data.SqlClient 用到的那部分 TDS 7.4。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// 一个客户端连接：PRELOGIN、LOGIN7，然后是 SQL 批处理与 sp_executesql 的 RPC 调用
    /// </summary>
    internal class TdsSession
    {
        #region 常量

        private const byte PacketSqlBatch = 0x01;
        private const byte PacketRpc = 0x03;
        private const byte PacketReply = 0x04;
        private const byte PacketAttention = 0x06;
        private const byte PacketLogin7 = 0x10;
        private const byte PacketPreLogin = 0x12;

        /// <summary>
        /// 服务端发出的包的大小（登录时也这样告诉客户端）
        /// </summary>
        private const int PacketSize = 4096;

        /// <summary>
        /// varchar/char/text 参数所用的编码（与宣布的排序规则一致）
        /// </summary>
        private static readonly Encoding AnsiEncoding = Encoding.GetEncoding(936);

        #endregion

        #region 字段

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly SqliteStore store;

        #endregion

        #region 构造

        /// <summary>
        /// 用已接受的连接和共用的存储构造会话
        /// </summary>
        public TdsSession(TcpClient client, SqliteStore store)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.store = store;
        }

        #endregion

        #region 会话循环

        /// <summary>
        /// 逐条读取客户端消息并应答，直到连接关闭
        /// </summary>
        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] payload = this.ReadMessage(out type);
                    if (payload == null) break;
                    TdsWriter reply = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case PacketPreLogin: this.WritePreLogin(reply); break;
                            // The LOGIN7 payload is not read, so the database, language and packet
                            // size the client asks for have no effect.
                            case PacketLogin7: this.WriteLoginAck(reply); break;
                            case PacketSqlBatch: this.HandleBatch(payload, reply); break;
                            case PacketRpc: this.HandleRpc(payload, reply); break;
                            // SQL Server cancels the running request; here each request is
                            // finished before the next message is read, so an attention only gets
                            // its DONE.
                            case PacketAttention: reply.WriteDone(0xFD, 0x0020, 0, 0); break;
                            default: throw new NotSupportedException("不支持的 TDS 消息类型 0x" + type.ToString("X2"));
                        }
                    }
                    catch (Exception e)
                    {
                        // 读不懂的请求也以 ERROR 作答，客户端得到 SqlException
                        reply = new TdsWriter();
                        reply.WriteError(e.Message);
                        reply.WriteDone(0xFD, 0x0002, 0, 0);
                    }
                    this.SendMessage(reply.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            finally
            {
                this.client.Close();
            }
        }

        /// <summary>
        /// 读一条完整消息（可能跨多个包），连接关闭时返回 null
        /// </summary>
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = this.ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = this.ReadExactly(length - 8);
                if (body == null) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        /// <summary>
        /// 读满 count 个字节，连接关闭时返回 null
        /// </summary>
        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = this.stream.Read(buffer, done, count - done);
                if (n <= 0) return null;
                done += n;
            }
            return buffer;
        }

        /// <summary>
        /// 把应答切成不超过 PacketSize 的表格结果包发出
        /// </summary>
        private void SendMessage(byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                int length = chunk + 8;
                // Every connection gets session id 51 in the header, while SQL Server gives each
                // session its own.
                byte[] header = { PacketReply, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0x00, 0x33, packetId++, 0x00 };
                this.stream.Write(header, 0, 8);
                this.stream.Write(data, offset, chunk);
                offset += chunk;
            }
            while (offset < data.Length);
            this.stream.Flush();
        }

        #endregion

        #region 登录

        /// <summary>
        /// PRELOGIN 应答：版本 11.0，不支持加密（因而不需要 TLS），不用 MARS
        /// </summary>
        private void WritePreLogin(TdsWriter reply)
        {
            // 选项表：VERSION(0) 6 字节，ENCRYPTION(1) 1 字节，INSTOPT(2) 1 字节，MARS(4) 1 字节，0xFF 结束
            int dataStart = 4 * 5 + 1;
            byte[][] options = { new byte[] { 11, 0, 0x0C, 0x1C, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = dataStart;
            for (int i = 0; i < options.Length; i++)
            {
                reply.WriteByte(tokens[i]);
                reply.WriteBigEndianShort(offset);
                reply.WriteBigEndianShort(options[i].Length);
                offset += options[i].Length;
            }
            reply.WriteByte(0xFF);
            foreach (byte[] option in options) reply.WriteBytes(option);
        }

        /// <summary>
        /// LOGIN7 应答：任何登录都接受，告知数据库、排序规则、包大小，再发 LOGINACK
        /// </summary>
        private void WriteLoginAck(TdsWriter reply)
        {
            reply.WriteEnvChange(1, Encoding.Unicode.GetBytes("PaperDB"), Encoding.Unicode.GetBytes("master"), true);
            reply.WriteEnvChange(7, TdsWriter.Collation, new byte[0], false);
            reply.WriteEnvChange(4, Encoding.Unicode.GetBytes(PacketSize.ToString()), Encoding.Unicode.GetBytes(PacketSize.ToString()), true);

            string program = "Microsoft SQL Server";
            reply.WriteByte(0xAD);
            reply.WriteShort(1 + 4 + 1 + program.Length * 2 + 4);
            reply.WriteByte(1);
            reply.WriteBytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            reply.WriteBVarChar(program);
            reply.WriteBytes(new byte[] { 11, 0, 0x0C, 0x1C });
            reply.WriteDone(0xFD, 0, 0, 0);
        }

        #endregion

        #region 请求处理

        /// <summary>
        /// SQL 批处理：ALL_HEADERS 之后是 UCS-2 的语句文本
        /// </summary>
        private void HandleBatch(byte[] payload, TdsWriter reply)
        {
            int headers = BitConverter.ToInt32(payload, 0);
            string sql = Encoding.Unicode.GetString(payload, headers, payload.Length - headers);
            this.Execute(sql, new List<KeyValuePair<string, object>>(), reply, false);
        }

        /// <summary>
        /// RPC：只支持 sp_executesql（语句、参数声明、各命名参数）
        /// </summary>
        private void HandleRpc(byte[] payload, TdsWriter reply)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(payload));
            int headers = reader.ReadInt32();
            reader.BaseStream.Position = headers;
            int nameLength = reader.ReadUInt16();
            // Procedure id 10 is the TDS well-known id of sp_executesql; any other procedure,
            // which SQL Server would run, is refused.
            bool isExecuteSql = nameLength == 0xFFFF
                ? reader.ReadUInt16() == 10
                : string.Equals(Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2)), "sp_executesql", StringComparison.OrdinalIgnoreCase);
            reader.ReadUInt16();
            if (!isExecuteSql)
            {
                reply.WriteError("只支持 sp_executesql 的 RPC 调用");
                reply.WriteDone(0xFE, 0x0002, 0, 0);
                return;
            }
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                // Parameter status flags are skipped, so output parameters get no value back,
                // where SQL Server returns one for each.
                reader.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(reader)));
            }
            string sql = Convert.ToString(values[0].Value);
            // 第二个参数是参数声明串，绑定时用不着
            this.Execute(sql, values.GetRange(Math.Min(2, values.Count), values.Count - Math.Min(2, values.Count)), reply, true);
        }

        /// <summary>
        /// 执行语句并写出结果集、行数；出错时写出 ERROR，客户端得到 SqlException
        /// </summary>
        private void Execute(string sql, List<KeyValuePair<string, object>> parameters, TdsWriter reply, bool inProc)
        {
            byte doneToken = inProc ? (byte)0xFF : (byte)0xFD;
            BatchResult result;
            try
            {
                result = this.store.Execute(sql, parameters);
            }
            catch (Exception e)
            {
                reply.WriteError(e.Message);
                reply.WriteDone(inProc ? (byte)0xFE : (byte)0xFD, 0x0002, 0, 0);
                return;
            }
            foreach (ResultSet set in result.Sets)
            {
                reply.WriteResultSet(set);
                reply.WriteDone(doneToken, 0x0011, 0xC1, set.Rows.Count);
            }
            if (result.RowsAffected >= 0)
            {
                reply.WriteDone(doneToken, 0x0011, 0xC3, result.RowsAffected);
            }
            if (inProc)
            {
                reply.WriteByte(0x79);
                reply.WriteInt(0);
                reply.WriteDone(0xFE, 0, 0, 0);
            }
            else
            {
                reply.WriteDone(0xFD, 0, 0, 0);
            }
        }

        #endregion

        #region 参数值

        /// <summary>
        /// 读一个 RPC 参数的 TYPE_INFO 与值，转成 SQLite 能绑定的值
        /// </summary>
        private static object ReadValue(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            switch (type)
            {
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                    {
                        int maxLength = reader.ReadUInt16();
                        // The collation bytes sent with each character parameter are skipped;
                        // varchar values are always decoded as code page 936, while SQL Server
                        // uses the collation they carry.
                        if (type != 0xA5 && type != 0xAD) reader.ReadBytes(5);
                        byte[] data;
                        if (maxLength == 0xFFFF)
                        {
                            data = ReadPlp(reader);
                        }
                        else
                        {
                            int length = reader.ReadUInt16();
                            data = length == 0xFFFF ? null : reader.ReadBytes(length);
                        }
                        return BytesValue(type, data);
                    }
                case 0x63: // NTEXT
                case 0x23: // TEXT
                case 0x22: // IMAGE
                    {
                        reader.ReadInt32();
                        if (type != 0x22) reader.ReadBytes(5);
                        int length = reader.ReadInt32();
                        return BytesValue(type, length < 0 ? null : reader.ReadBytes(length));
                    }
                // Any other type, such as int, bit or datetime parameters, is refused here, though
                // SQL Server accepts them.
                default:
                    throw new NotSupportedException("不支持的参数类型 0x" + type.ToString("X2"));
            }
        }

        /// <summary>
        /// 读 PLP 形式（(max) 类型）的值，NULL 返回 null
        /// </summary>
        private static byte[] ReadPlp(BinaryReader reader)
        {
            ulong total = reader.ReadUInt64();
            if (total == ulong.MaxValue) return null;
            MemoryStream data = new MemoryStream();
            while (true)
            {
                int chunk = reader.ReadInt32();
                if (chunk == 0) break;
                data.Write(reader.ReadBytes(chunk), 0, chunk);
            }
            return data.ToArray();
        }

        /// <summary>
        /// 字符与二进制类型的值：N 类型按 UCS-2、其余字符类型按代码页 936 解码，二进制保持 byte[]
        /// </summary>
        private static object BytesValue(byte type, byte[] data)
        {
            if (data == null) return DBNull.Value;
            switch (type)
            {
                case 0xE7:
                case 0xEF:
                case 0x63:
                    return Encoding.Unicode.GetString(data);
                case 0xA7:
                case 0xAF:
                case 0x23:
                    return AnsiEncoding.GetString(data);
                default:
                    return data;
            }
        }

        #endregion
    }
}
