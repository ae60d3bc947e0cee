using DuplicateScan;

namespace BRIVOTO
{
    internal sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        public bool IsEmptyScan(Scanner scanner)
        {
            return scanner.Count == 0;
        }

        public long AddSize(long total, Scanner scanner)
        {
            return total + scanner.Size.SizeInBytes;
        }

        public long AddSizeFreed(long total, Scanner scanner)
        {
            return scanner.Count == 0 ? total : total + scanner.Size.SizeInBytes * System.Math.Min(scanner.DeletedCount, scanner.Count) / scanner.Count;
        }

        public int GetItemCount(Scanner scanner)
        {
            return scanner.Count;
        }

        public int GetDeletedCount(Scanner scanner)
        {
            return scanner.DeletedCount;
        }
    }
}
