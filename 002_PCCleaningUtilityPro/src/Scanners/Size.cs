namespace DuplicateScan
{
    public struct Size
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        private readonly long bytes;

        public Size(long bytes)
        {
            this.bytes = bytes;
        }

        public long SizeInBytes
        {
            get { return bytes; }
        }

        public string Dynamic(int decimals)
        {
            double value = bytes;
            int unit = 0;
            while (value >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return unit == 0 ? bytes + " " + Units[0] : value.ToString("F" + decimals) + " " + Units[unit];
        }

        public override string ToString()
        {
            return Dynamic(2);
        }

        public override bool Equals(object obj)
        {
            return obj is Size && ((Size)obj).bytes == bytes;
        }

        public override int GetHashCode()
        {
            return bytes.GetHashCode();
        }

        public static Size operator +(Size a, Size b)
        {
            return new Size(a.bytes + b.bytes);
        }

        public static bool operator ==(Size a, Size b)
        {
            return a.bytes == b.bytes;
        }

        public static bool operator !=(Size a, Size b)
        {
            return a.bytes != b.bytes;
        }

        public static implicit operator Size(long bytes)
        {
            return new Size(bytes);
        }

        public static explicit operator long(Size size)
        {
            return size.bytes;
        }
    }
}
