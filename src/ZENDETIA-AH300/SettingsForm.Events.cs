using System;

public sealed partial class SettingsForm
{
    public delegate void CompletedCallback();

    private delegate bool ItemActionHandler(object sender, ItemEventArgs e);

    private sealed class ItemEventArgs : EventArgs
    {
        private string message;
        private ItemTask payload;

        public ItemEventArgs(string a, ItemTask @as)
        {
            Initialize(a, @as);
        }

        public string GetMessage()
        {
            return message;
        }

        public ItemTask GetPayload()
        {
            return payload;
        }

        private void Initialize(string a, ItemTask @as)
        {
            message = a;
            payload = @as;
        }
    }
}
