internal class IntList
{
    private int[] items;
    private int count;

    public int Count
    { 
        get {
            return count;
        }
    }

    public int this[int index]
    { 
        get { 
            return items[index];
        }
    }

    public IntList()
    {
        items = new int[16];
    }
   
    public int Add(int a)
    {
        // When the array is full its capacity doubles, so the cost of Add stays constant on
        // average. Example: 16 becomes 32.
        if (count == items.Length)
        {
            int[] b = new int[count << 1];
            System.Array.Copy(items, 0, b, 0, count);
            items = b;
        }
                    
        items[count++] = a;
                
        // Returns the index at which the value was stored.
        return count - 1;
    }

    public int[] ToArray()
    {
        int[] a = new int[count];
        System.Array.Copy(items, 0, a, 0, count);

        return a;
    }
}

// The deflate reader of the hidden resources: nothing calls it, and its code tables (kr, kn, kt) are not in the
// repository, so it stays out of the build.
#if SYVEVIO_RESOURCE_INFLATER
internal sealed class HuffmanNode
{
    internal bool IsLeaf;
    internal ushort Value;
    internal HuffmanNode Left;
    internal HuffmanNode Right;
}

internal sealed class Inflater
{
    public static void Decompress(System.IO.Stream a, System.IO.Stream b)
    {
        // The same 4096-byte buffer is reused for every read. The outer loop never repeats,
        // because the inner loop only exits by returning once the decoder has no more output.
        byte[] f = new byte[4096];
        while (true)
        {
            byte[] c = f;
            BlockInflater d = new BlockInflater(a);
            while (true)
            {
                int e = d.Read(c, 0, c.Length);
                if (e <= 0)
                    return;
                
                b.Write(c, 0, e);
            }
        }
    }

    internal static int MapCode(int a)
    {
        switch (a)
        {
            case 109:
                return 11;

            case 114:
                return 9;
        }
        return -1;
    }
    
    public sealed class BlockInflater
    {
        private BitReader reader;
        private kt tables;
        private bool isFinalBlock;
        private int storedRemaining;
        private long blockStart;
        private long blockEnd;
        private bool finished;
        private int matchLength;
        private bool blockDone;
        /// <summary>
        /// The window holds the last 32769 output bytes, which is enough history for every match
        /// distance.
        /// </summary>
        private SlidingWindow window = new SlidingWindow(32769);
        private int blockType = -1;
        private int matchDistance = -1;

        public BlockInflater(System.IO.Stream a)
        {
            reader = new BitReader(a);
        }
        
        public int Read(byte[] a, int b, int c)
        {
            if (c == 0)
                return 0;

            if (finished)
                return 0;

            int d = 0;
            while (d < c)
            {
                // A block type of -1 means the next block header must be read. ReadBlockHeader
                // returns false once the final block has been consumed, which ends the stream.
                while (blockType < 0 && !finished)
                    finished = !ReadBlockHeader();

                if (finished)
                    break;

                int e = ReadBlockData(a, b + d, c - d);
                if (e > 0)
                    d += e;
                else
                    blockType = -1;
            }
            return d;
        }
        
        private bool ReadBlockHeader()
        {
            if (isFinalBlock)
            {
                return false;
            }

            blockStart = reader.Position;
            isFinalBlock = reader.ReadBits(1) > 0;
            blockType = reader.ReadBits(3);
            // This code accepts only block types 6, 3 and 1. Any other value still returns true
            // but leaves `tables` as it was.
            if (blockType == 6)
            {
                // Stored blocks start on a byte boundary, so the leftover header bits are dropped
                // (they still count toward Position). The 16-bit length that follows is XOR-masked
                // with a constant.
                reader.ResetBits();
                int c = reader.ReadBits(16) ^ 15498;
                storedRemaining = c;
                tables = null;
                // blockDone is set to true, so the Huffman branch in ReadBlockData never runs for
                // a stored block. Its end is detected only when storedRemaining reaches zero and
                // no bytes come back.
                blockDone = true;
            }
            else if (blockType == 3)
            {
                storedRemaining = 0;
                tables = kn.rdw;
                blockDone = false;
            }
            else if (blockType == 1)
            {
                kr[] a, b;
                ReadDynamicTables(reader, out a, out b);
                storedRemaining = 0;
                tables = kn.reh(a, b);
                blockDone = false;
            }

            blockEnd = reader.Position;
            return true;
        }
        
        private int ReadBlockData(byte[] a, int b, int c)
        {
            int d = b;
            if (blockType == 6)
            {
                if (storedRemaining > 0)
                {
                    int e = System.Math.Min(c, storedRemaining);
                    long p = reader.Position;
                    reader.ReadStoredBytes(a, b, e);
                    e = (int)((reader.Position - p) >> 3);
                    if (e <= 0)
                        throw new System.IO.EndOfStreamException();
                    window.Write(a, b, e);
                    storedRemaining -= e;
                    c -= e;
                    b += e;
                }
            }
            else if (!blockDone)
            {
                if (matchLength > 0)
                    CopyMatch(a, ref b, ref c);

                while (c > 0)
                {
                    int f = DecodeSymbol(reader, tables.rfi);
                    // Symbol 256 marks the end of the block. Values from 257 to 285 are length
                    // codes, and values above 285 are skipped without output.
                    blockDone = (f == 256);
                    if (blockDone)
                        break;

                    if (f < 256)
                    {
                        a[b++] = ((byte)f);
                        window.WriteByte(((byte)f));
                        c -= 1;
                    }
                    else if (f <= 285)
                    {
                        int g = ReadLength(reader, f);
                        int h = ReadDistance(reader, tables.rfj);
                        matchLength = g;
                        matchDistance = h;
                        CopyMatch(a, ref b, ref c);
                    }
                }
            }
            blockEnd = reader.Position;

            return b - d;
        }
       
        private void CopyMatch(byte[] a, ref int b, ref int c)
        {
            int length = System.Math.Min(matchLength, c);
            // When the distance is shorter than the length, the match overlaps itself. Only
            // `distance` bytes are fetched, and the loop below repeats them. Example: distance 1
            // and length 5 turns one byte into five copies.
            byte[] e = window.CopyFromHistory(matchDistance, System.Math.Min(length, matchDistance));
            // Whatever part of the match does not fit in the caller's buffer stays in matchLength.
            // The next ReadBlockData call resumes it before decoding any new symbols.
            c = c - length;
            matchLength = matchLength - length;
            // Each repeated chunk is also written to the window, so the history stays in step with
            // the output.
            while (length > e.Length)
            {
                System.Array.Copy(e, 0, a, b, e.Length);
                b = b + e.Length;
                length -= e.Length;
                window.Write(e, 0, e.Length);
            }

            System.Array.Copy(e, 0, a, b, length);
            b = b + length;
            window.Write(e, 0, length);
        }
        
        public bool SkipBytes(int a)
        {
            byte[] b = new byte[1024];
            while (true)
            {
                if (a <= 0)
                        break;
                        
                    int c = Read(b, 0, System.Math.Min(1024, a));									
                    if (c <= 0)
                        break;                      

                    a = (a - c);
            }
            // This returns false if the stream ended before `a` bytes could be skipped.
            return (a <= 0);
        }

        public void Drain()
        {
            byte[] a = new byte[1024];
            while (true)
            {
                if (Read(a, 0, 1024) <= 0)
                {
                    break;
                }
            }
        }

        private static int DecodeSymbol(BitReader a, HuffmanNode b)
        {
            // This walks the tree one bit at a time, with 1 going right and 0 going left. A null
            // child ends up dereferenced at the return.
            while (b != null && !b.IsLeaf)
            {
                int c = a.ReadBits(1);
                b = ((c > 0) ? b.Right : b.Left);
            }

            return b.Value;
        }
        
        private static int ReadLength(BitReader a, int b)
        {
            kn.rek(b, out int c, out int d);
            if (d > 0)
                return (c + a.ReadBits(d));

            return c;
        }

        private static int ReadDistance(BitReader a, HuffmanNode b)
        {
            int c = DecodeSymbol(a, b);
            int d = kn.rea[c];
            int e = kn.reb[c];
            if (e <= 0)
                return d;

            int f = a.ReadBits(e);
            return d + f;
        }

        private void ReadDynamicTables(BitReader a, out kr[] b, out kr[] c)
        {
            // The header gives counts: HLIT+257 literal/length codes, HDIST+1 distance codes and
            // HCLEN+4 code-length codes. For example, 5-bit fields of 29 and 29 give 286 and 30.
            int d = a.ReadBits(5) + 257;
            int e = a.ReadBits(5) + 1;
            int f = a.ReadBits(4) + 4;
            int[] g = kn.rdx;
            int[] h = new int[19];
            // Code-length code lengths come in the permuted order given by kn.rdx. The entries not
            // sent stay zero.
            for (int i = 0; i < f; i++)
                h[g[i]] = a.ReadBits(3);

            kr[] j = kn.ree(h);
            HuffmanNode k = kn.rei(j);
            // Literal/length and distance code lengths are read as one sequence, because a repeat
            // code may run across the boundary between the two alphabets.
            int[] l = ReadCodeLengths(a, k, d + e);

            b = new kr[d];
            for (int m = 0; m < d; m++)
                b[m].rfd = l[m];
            kn.reg(b);

            c = new kr[e];
            for (int n = 0; n < e; n++)
                c[n].rfd = l[n + d];
            kn.reg(c);
        }
        
        private static int[] ReadCodeLengths(BitReader a, HuffmanNode b, int c)
        {
            int[] d = new int[c];
            for (int e = 0; e < c; ++e)
            {
                int f = DecodeSymbol(a, b);
                if (f < 16)
                    d[e] = f;
                else if (f == 16)
                {
                    // Code 16 at index 0 would read d[-1] and throw. A run that goes past `c`
                    // throws IndexOutOfRangeException.
                    int g = a.ReadBits(2) + 3;
                    for (int h = 0; h < g; ++h)
                        d[e + h] = d[e - 1];

                    e += g - 1;
                }
                else if (f == 17)
                {
                    int i = a.ReadBits(3) + 3;
                    e += i - 1;
                }
                else if (f == 18)
                {
                    int j = a.ReadBits(7) + 11;
                    e += j - 1;
                }
            }
            return d;
        }
    }
    private sealed class BitReader
    {
        private uint buffer;
        private int start;
        private int end;
        private global::System.IO.Stream input;
        internal long Position;
        
        internal BitReader(System.IO.Stream a)
        {
            input = a;
        }

        internal int ReadBits(int length)
        {
            Position += length;
            // Pulls in whole bytes above the bits already buffered until at least `length` bits
            // are available. Each byte is placed at bit offset `end`.
            for (int b = length - (end - start); b > 0; b -= 8)
            {
                // ReadByte returns -1 at end of stream, and the checked conversion then throws
                // OverflowException. So reading past the end fails instead of supplying fill bits.
                buffer |= checked((uint)input.ReadByte()) << end;
                end = end + 8;
            }

            // Extracts `length` bits starting at bit `start`, least significant bit first.
            // Example: buffer 0b1011 with start 1 and length 2 gives 0b01.
            int c = (int)(buffer >> start) & ((1 << length) - 1);
            start += length;

            if (end == start)
            {
                start = end = 0;
                buffer = 0;
            }
            else if (start >= 8)
            {
                buffer >>= start;
                end = end - start;
                start = 0;
            }

            return c;
        }

        internal void ResetBits()
        {
            Position += end - start;
            end = start = 0;
            buffer = 0;
        }

        internal void ReadStoredBytes(byte[] a, int b, int c)
        {
            int d = input.Read(a, b, c);
            // Position counts bits, so the number of bytes actually read is multiplied by 8. This
            // may be fewer than `c` near the end of the stream.
            Position = (Position + (d << 3));
        }
    }
    private sealed class SlidingWindow
    {
        private byte[] buffer;
        private int position;
        internal int size;
        internal long totalWritten;
        
        internal SlidingWindow(int size)
        {
            this.size = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte a)
        {
            buffer[position++] = a;
            
            if (position >= size)
                position = 0;
            
            totalWritten++;
        }

        internal void Write(byte[] a, int b, int c)
        {
            totalWritten += c;
            // If a write is at least as large as the window, only its final `size` bytes are kept,
            // and the ring starts again from 0.
            if (c >= size)
            {
                System.Array.Copy(a, b + c - size, buffer, 0, size);
                position = 0;
                return;
            }

            if (position + c > size)
            {
                int d = size - position;
                int e = ((position + c) - size);
                System.Array.Copy(a, b, buffer, position, d);
                System.Array.Copy(a, b + d, buffer, 0, e);
                position = e;
                return;
            }

            System.Array.Copy(a, b, buffer, position, c);
            position += c;
            if (position == size)
                position = 0;
        }

        internal byte[] CopyFromHistory(int a, int b)
        {
            byte[] c = new byte[b];
            int pos = position;
            // This reads `b` bytes starting `a` bytes back from the write position, wrapping
            // across the end of the ring when needed.
            if (pos >= a)
            {
                global::System.Array.Copy(buffer, (pos - a), c, 0, b);
                return c;
            }

            int d = (a - pos);
            if (d >= b)
            {
                global::System.Array.Copy(buffer, (size - d), c, 0, b);
                return c;
            }

            global::System.Array.Copy(buffer, (size - d), c, 0, d);
            global::System.Array.Copy(buffer, 0, c, d, (b - d));
            return c;
        }
    }
}
#endif

internal enum NodeKind
{
    Kind0,
    Kind1,
    Kind2,
    Kind3,
    Kind4,
    Kind5,
    Kind6,
    Kind7,
    Kind8,
    Kind9,
    Kind10,
    Kind11
}

internal enum QueryFormatKind
{
    Kind0 = 0,
    Kind1 = 1,
    Kind2 = 2
}

internal delegate void TableSource();
internal delegate void ReferenceAlias();
internal delegate void ReferenceHandler();
internal delegate bool StringMatchHandler(string s1, string s2);

internal class LookupTables
{
    internal static global::System.Collections.Generic.Dictionary<string, int> Table1;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table2;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table3;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table4;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table5;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table6;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table7;
    internal static global::System.Collections.Generic.Dictionary<string, int> Keywords;
    internal static global::System.Collections.Generic.Dictionary<string, int> KeywordKinds;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table8;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table9;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table10;
    internal static global::System.Collections.Generic.Dictionary<string, int> KeywordIds;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table11;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table12;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table13;
    internal static global::System.Collections.Generic.Dictionary<string, int> KeywordKinds2;
    internal static global::System.Collections.Generic.Dictionary<string, int> Table14;
    internal static global::System.Collections.Generic.Dictionary<string, int> KeywordIndexes;
}

internal struct IndexedValue
{
    public int Index;
    public object Value;
}

namespace CyviNix.SyveVio
{
    public delegate void AfterPropertiesDialogEventHandler(QueryBuilder sender, ControlOwner controlOwner);
    public delegate AstNodeBase AstNodeBaseDelegate(BaseSQLContext sqlContext);
    public delegate void AstTraverseProc(AstNodeBase sender);
    public delegate void BeforeDatasourceFieldDragEventHandler(QueryBuilder sender, UnionSubQuery unionSubQuery, 
        DataSource datasource, MetadataField field, ref bool abort);
    public delegate void BeforePropertiesDialogEventHandler(QueryBuilder sender, ControlOwner controlOwner, ref bool abort);
    public delegate void BuildSQLForNodeEventHandler(object sender, AstNode node);
}
