/*
 * Declares the completion callback and the event-argument type SettingsForm uses to hand a message
 * and an ItemTask to item handlers.
 */
using System;

public sealed partial class SettingsForm
{
    public delegate void CompletedCallback();

    private delegate bool ItemActionHandler(object sender, ItemEventArgs e);

    /// <summary>
    /// The fields are set only through the constructor and have no setters, so the pair stays fixed
    /// after creation.
    /// </summary>
    private sealed class ItemEventArgs : EventArgs
    {
        private string message;
        private ItemTask payload;

        public ItemEventArgs(string message, ItemTask payload)
        {
            Initialize(message, payload);
        }

        public string GetMessage()
        {
            return message;
        }

        public ItemTask GetPayload()
        {
            return payload;
        }

        private void Initialize(string message, ItemTask payload)
        {
            this.message = message;
            this.payload = payload;
        }
    }
}
