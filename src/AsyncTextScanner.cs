/*
 * Reads characters asynchronously. ReadCharAsync has EnsureBufferedAsync top up the buffer by
 * looping over ReadChunkAsync, then turns the resulting flag into a char, while
 * CompletePendingAsync awaits a pending flag and passes it to ApplyPendingResult.
 */
using System.Threading;
using System.Threading.Tasks;

namespace alleBex
{
    internal partial class AsyncTextScanner : IChunkSource, IBoundedItem
    {
        private async Task CompletePendingAsync(Task<bool> pending)
        {
            bool result = await pending.ConfigureAwait(ConstantTable.ReadInt32(82236) != 0);
            ApplyPendingResult(result);
        }

        private async Task<char> ReadCharAsync(CancellationToken cancelToken)
        {
            bool available = await EnsureBufferedAsync(ConstantTable.ReadInt32(82256), ConstantTable.ReadInt32(82260) != 0, cancelToken).ConfigureAwait(ConstantTable.ReadInt32(82264) != 0);
            return ConvertToChar(available);
        }

        private async Task<bool> EnsureBufferedAsync(int startOffset, bool readAll, CancellationToken cancelToken)
        {
            // The count still to read is BufferSize plus startOffset, minus the current Offset,
            // plus a table value.
            int remaining = BufferSize + startOffset - Offset + ConstantTable.ReadInt32(82284);
            do
            {
                int read = await ReadChunkAsync(readAll, remaining, cancelToken).ConfigureAwait(ConstantTable.ReadInt32(82288) != 0);
                // A zero-length chunk ends the loop early, returning a separate flag from the
                // normal exit.
                if (read == 0)
                {
                    return ConstantTable.ReadInt32(82300) != 0;
                }
                // Each chunk's size is taken off, so the loop ends once the remaining count is at
                // or below the table threshold.
                remaining -= read;
            }
            while (remaining > ConstantTable.ReadInt32(82304));

            return ConstantTable.ReadInt32(82308) != 0;
        }
    }
}
