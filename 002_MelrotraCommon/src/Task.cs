namespace Melrotra.Common
{
    using System;

    /// <summary>
    ///   A step of work with the text and image that show its progress.
    /// </summary>
    public class Task
    {
        public Task(Action action, string text, string imageSource)
        {
            this.Action = action;
            this.Text = text;
            this.ImageSource = imageSource;
        }

        public Action Action { get; private set; }

        public string Text { get; private set; }

        public string ImageSource { get; private set; }
    }
}
