/*
 * Pairs a command string sent to a device with the typed response it produced, as an immutable
 * value that Json.NET can rebuild through its constructor. Equality and hashing combine ordinal
 * string equality on the command with the default equality comparer of the response type, so for a
 * class response such as CommandResponse its own Equals override decides.
 */
#region Using Directives

using Newtonsoft.Json;

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    public readonly struct CommandAndCommandResponse<TCommandResponse> : System.IEquatable<CommandAndCommandResponse<TCommandResponse>>
    {
        #region Static Members

        public static bool operator ==(CommandAndCommandResponse<TCommandResponse> left, CommandAndCommandResponse<TCommandResponse> right) => left.Equals(right);

        public static bool operator !=(CommandAndCommandResponse<TCommandResponse> left, CommandAndCommandResponse<TCommandResponse> right) => !left.Equals(right);

        #endregion

        #region Instance Properties

        public string Command { get; }

        [System.ComponentModel.DisplayName("Command Response")]
        public TCommandResponse CommandResponse { get; }

        #endregion

        #region Constructors

        [JsonConstructor()]
        public CommandAndCommandResponse(string command, TCommandResponse commandResponse)
        {
            this.Command = command;
            this.CommandResponse = commandResponse;
        }

        #endregion

        #region Overrides of Object

        public bool Equals(CommandAndCommandResponse<TCommandResponse> other)
        {
            // string.Equals accepts a null Command on either side, and two null commands match.
            var result = string.Equals(this.Command, other.Command) && System.Collections.Generic.EqualityComparer<TCommandResponse>.Default.Equals(this.CommandResponse, other.CommandResponse);

            return result;
        }

        public override bool Equals(object obj) => obj is CommandAndCommandResponse<TCommandResponse> otherCommandAndResponse ? Equals(otherCommandAndResponse) : base.Equals(obj);

        /// <summary>
        /// A null Command contributes 0, which keeps the hash in line with the null-tolerant
        /// comparison above.
        /// </summary>
        public override int GetHashCode() => (this.Command?.GetHashCode() ?? 0) ^ System.Collections.Generic.EqualityComparer<TCommandResponse>.Default.GetHashCode(this.CommandResponse);

        #endregion
    }
}
