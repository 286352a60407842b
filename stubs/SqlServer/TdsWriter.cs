// 替身说明：SQL Server 替身的应答部分，按 TDS 7.4 写出令牌流。
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// 拼装一条应答消息的令牌：ENVCHANGE、LOGINACK、COLMETADATA、ROW、DONE、ERROR
    /// </summary>
    internal class TdsWriter
    {
        #region 列类型

        /// <summary>
        /// 结果列发给客户端时的类型
        /// </summary>
        private enum ColumnKind { Int, BigInt, DateTime, Text, Binary }

        #endregion

        #region 字段

        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter writer;

        /// <summary>
        /// 宣布的排序规则 Chinese_PRC_CI_AS：LCID 0x0804，不分大小写、假名、全半角，代码页 936；
        /// 登录时告知客户端，结果里的 nvarchar 列也带着它
        /// </summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        #endregion

        #region 构造

        /// <summary>
        /// 构造空的应答
        /// </summary>
        public TdsWriter()
        {
            this.writer = new BinaryWriter(this.buffer);
        }

        #endregion

        #region 基本写出

        /// <summary>
        /// 写一个字节
        /// </summary>
        public void WriteByte(int value) { this.writer.Write((byte)value); }

        /// <summary>
        /// 写两字节小端整数
        /// </summary>
        public void WriteShort(int value) { this.writer.Write((ushort)value); }

        /// <summary>
        /// 写四字节小端整数
        /// </summary>
        public void WriteInt(int value) { this.writer.Write(value); }

        /// <summary>
        /// 原样写出字节
        /// </summary>
        public void WriteBytes(byte[] value) { this.writer.Write(value); }

        /// <summary>
        /// 写两字节大端整数（PRELOGIN 选项表用）
        /// </summary>
        public void WriteBigEndianShort(int value)
        {
            this.writer.Write((byte)(value >> 8));
            this.writer.Write((byte)value);
        }

        /// <summary>
        /// B_VARCHAR：一字节的字符数加 UCS-2 文本
        /// </summary>
        public void WriteBVarChar(string value)
        {
            this.writer.Write((byte)value.Length);
            this.writer.Write(Encoding.Unicode.GetBytes(value));
        }

        /// <summary>
        /// 取得整条应答的字节
        /// </summary>
        public byte[] ToArray()
        {
            this.writer.Flush();
            return this.buffer.ToArray();
        }

        #endregion

        #region 令牌

        /// <summary>
        /// ENVCHANGE；isText 为真时长度按字符计，否则按字节计
        /// </summary>
        public void WriteEnvChange(int type, byte[] newValue, byte[] oldValue, bool isText)
        {
            int unit = isText ? 2 : 1;
            this.WriteByte(0xE3);
            this.WriteShort(3 + newValue.Length + oldValue.Length);
            this.WriteByte(type);
            this.WriteByte(newValue.Length / unit);
            this.WriteBytes(newValue);
            this.WriteByte(oldValue.Length / unit);
            this.WriteBytes(oldValue);
        }

        /// <summary>
        /// DONE(0xFD)、DONEPROC(0xFE)、DONEINPROC(0xFF)
        /// </summary>
        public void WriteDone(byte token, int status, int command, long rowCount)
        {
            this.WriteByte(token);
            this.WriteShort(status);
            this.WriteShort(command);
            this.writer.Write(rowCount);
        }

        /// <summary>
        /// ERROR：级别 16，客户端据此抛出 SqlException
        /// </summary>
        public void WriteError(string message)
        {
            if (message.Length > 4000) message = message.Substring(0, 4000);
            string server = "SqlServerStandIn";
            this.WriteByte(0xAA);
            this.WriteShort(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            this.WriteInt(50000);
            this.WriteByte(1);
            this.WriteByte(16);
            this.WriteShort(message.Length);
            this.WriteBytes(Encoding.Unicode.GetBytes(message));
            this.WriteBVarChar(server);
            this.WriteBVarChar(string.Empty);
            this.WriteInt(1);
        }

        /// <summary>
        /// 结果集：COLMETADATA 加各行 ROW。整数为 int（超出范围才用 bigint），
        /// 日期为 datetime，字节为 varbinary(max)，其余为 nvarchar(max)
        /// </summary>
        public void WriteResultSet(ResultSet set)
        {
            int count = set.Names.Count;
            ColumnKind[] kinds = new ColumnKind[count];
            for (int c = 0; c < count; c++)
            {
                kinds[c] = KindOf(set, c);
            }

            // Column types here come from the row values: bool and smaller integers go out as int,
            // and mixed columns go out as nvarchar. Every column is also flagged nullable with
            // user type 0. SQL Server instead describes each column by its declared type and
            // nullability, and sends bit columns as bit.
            this.WriteByte(0x81);
            this.WriteShort(count);
            for (int c = 0; c < count; c++)
            {
                this.WriteInt(0);
                this.WriteShort(0x0001);
                switch (kinds[c])
                {
                    case ColumnKind.Int: this.WriteByte(0x26); this.WriteByte(4); break;
                    case ColumnKind.BigInt: this.WriteByte(0x26); this.WriteByte(8); break;
                    case ColumnKind.DateTime: this.WriteByte(0x6F); this.WriteByte(8); break;
                    case ColumnKind.Binary: this.WriteByte(0xA5); this.WriteShort(0xFFFF); break;
                    // Every text column gets these same collation bytes, whereas SQL Server sends
                    // each column's own collation.
                    default: this.WriteByte(0xE7); this.WriteShort(0xFFFF); this.WriteBytes(Collation); break;
                }
                string name = set.Names[c] ?? string.Empty;
                this.WriteBVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
            }

            foreach (object[] row in set.Rows)
            {
                this.WriteByte(0xD1);
                for (int c = 0; c < count; c++)
                {
                    this.WriteValue(kinds[c], row[c]);
                }
            }
        }

        /// <summary>
        /// 写出一个列值，NULL 按各类型的空值写
        /// </summary>
        private void WriteValue(ColumnKind kind, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (kind)
            {
                case ColumnKind.Int:
                    this.WriteByte(isNull ? 0 : 4);
                    if (!isNull) this.WriteInt(Convert.ToInt32(value));
                    break;
                case ColumnKind.BigInt:
                    this.WriteByte(isNull ? 0 : 8);
                    if (!isNull) this.writer.Write(Convert.ToInt64(value));
                    break;
                case ColumnKind.DateTime:
                    // 自 1900-01-01 起的天数，加当天的 1/300 秒数
                    this.WriteByte(isNull ? 0 : 8);
                    if (isNull) break;
                    TimeSpan since = (DateTime)value - new DateTime(1900, 1, 1);
                    this.WriteInt(since.Days);
                    this.WriteInt((int)Math.Round((since - TimeSpan.FromDays(since.Days)).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                default:
                    if (isNull)
                    {
                        this.writer.Write(ulong.MaxValue);
                        break;
                    }
                    byte[] data = kind == ColumnKind.Binary && value is byte[]
                        ? (byte[])value
                        : Encoding.Unicode.GetBytes(value is byte[] ? Encoding.UTF8.GetString((byte[])value) : Convert.ToString(value));
                    // PLP：总长度，一个数据块，结束块
                    this.writer.Write((ulong)data.Length);
                    if (data.Length > 0)
                    {
                        this.WriteInt(data.Length);
                        this.WriteBytes(data);
                    }
                    this.WriteInt(0);
                    break;
            }
        }

        /// <summary>
        /// 由列中的非空值定类型；全为空时看表中声明的类型
        /// </summary>
        private static ColumnKind KindOf(ResultSet set, int column)
        {
            ColumnKind? kind = null;
            foreach (object[] row in set.Rows)
            {
                object value = row[column];
                if (value == null || value is DBNull) continue;
                ColumnKind current;
                if (value is byte[]) current = ColumnKind.Binary;
                else if (value is long || value is int || value is short || value is byte || value is bool)
                {
                    long number = Convert.ToInt64(value);
                    current = number < int.MinValue || number > int.MaxValue ? ColumnKind.BigInt : ColumnKind.Int;
                }
                else if (value is DateTime) current = ColumnKind.DateTime;
                else current = ColumnKind.Text;

                if (kind == null) kind = current;
                else if (kind != current)
                {
                    bool integers = (kind == ColumnKind.Int || kind == ColumnKind.BigInt) && (current == ColumnKind.Int || current == ColumnKind.BigInt);
                    kind = integers ? ColumnKind.BigInt : ColumnKind.Text;
                }
            }
            if (kind != null) return kind.Value;

            string declared = set.DeclaredTypes[column].ToLowerInvariant();
            if (declared.Contains("image") || declared.Contains("binary") || declared.Contains("blob")) return ColumnKind.Binary;
            if (declared.Contains("int")) return ColumnKind.Int;
            return ColumnKind.Text;
        }

        #endregion
    }
}
