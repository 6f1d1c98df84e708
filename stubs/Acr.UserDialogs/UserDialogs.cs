// Stand-in for the Acr.UserDialogs plug-in (6.x API), which NuGet does not serve here: the loading,
// error and prompt dialogs the app calls. They are shown by the host (the device stand-in, or a test)
// through the IDialogPresenter it sets in UserDialogs.Presenter: loading and errors as lines, a prompt
// as a question that the host's user answers.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title = null);
        void HideLoading();
        void ShowError(string message, int timeoutMillis = 2000);
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
    }

    // What the host does with the dialogs.
    public interface IDialogPresenter
    {
        void Line(string text);
        // answer gets the text the user entered (or the cancel text) and returns whether the prompt was accepted.
        void Prompt(string text, Func<string, bool> answer);
    }

    public enum InputType
    {
        Default,
        Name
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string OkText { get; set; } = "Ok";
        public string CancelText { get; set; } = "Cancel";
        public InputType InputType { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
    }

    public static class UserDialogs
    {
        static IUserDialogs instance;

        public static IUserDialogs Instance
        {
            get { return instance ?? (instance = new UserDialogsImpl()); }
            set { instance = value; }
        }

        public static IDialogPresenter Presenter { get; set; }

        // The activity the dialogs belong to (Android); only recorded.
        public static object Activity { get; private set; }

        public static void Init(object activity)
        {
            Activity = activity;
        }
    }

    public class UserDialogsImpl : IUserDialogs
    {
        public void ShowLoading(string title = null)
        {
            UserDialogs.Presenter?.Line("loading: " + title);
        }

        public void HideLoading()
        {
            UserDialogs.Presenter?.Line("loading hidden");
        }

        public void ShowError(string message, int timeoutMillis = 2000)
        {
            UserDialogs.Presenter?.Line("error dialog: " + message);
        }

        public Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
        {
            var done = new TaskCompletionSource<PromptResult>();
            cancelToken?.Register(() => done.TrySetResult(new PromptResult(false, null)));
            UserDialogs.Presenter?.Prompt(config.Title + " [" + config.OkText + "/" + config.CancelText + "]", text =>
            {
                bool ok = !string.Equals(text, config.CancelText, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(text, "cancel", StringComparison.OrdinalIgnoreCase);
                done.TrySetResult(new PromptResult(ok, ok ? text : null));
                return ok;
            });
            return done.Task;
        }
    }
}
