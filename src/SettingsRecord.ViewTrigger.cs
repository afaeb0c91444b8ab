using System.Threading;
using System.Threading.Tasks;
namespace alleBex
{
    partial class SettingsRecord
    {
        private async Task SendMessageAsync(string message, CancellationToken cancellationToken)
        {
            // The three writes run only after PrepareAsync completes, and each is awaited so they
            // stay in order.
            await PrepareAsync(cancellationToken).ConfigureAwait(ConstantTable.ReadInt32(85412) != 0);
            await RequestBuilder.WriteAsync(CacheFolder, ParameterIds.ReadString(190933), cancellationToken).ConfigureAwait(ConstantTable.ReadInt32(85424) != 0);
            // A null message is written as empty, so the closing string still follows.
            await RequestBuilder.WriteAsync(CacheFolder, message ?? string.Empty, cancellationToken).ConfigureAwait(ConstantTable.ReadInt32(85436) != 0);
            await RequestBuilder.WriteAsync(CacheFolder, ParameterIds.ReadString(190938), cancellationToken).ConfigureAwait(ConstantTable.ReadInt32(85448) != 0);
        }
        private async Task SendAfterAsync(Task actualtask, string text, CancellationToken cancellationToken)
        {
            // If actualtask faults or is cancelled, this throws and nothing is sent.
            await actualtask.ConfigureAwait(ConstantTable.ReadInt32(85472) != 0);
            await SendMessageAsync(text, cancellationToken).ConfigureAwait(ConstantTable.ReadInt32(85484) != 0);
        }
    }
}
