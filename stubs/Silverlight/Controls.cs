// Stand-in for Silverlight's System.Windows.Controls: the controls this page declares and calls.
using System.Collections.Generic;

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;
        public bool IsPressed { get; private set; }

        // A mouse click: Click is raised on mouse-up while the button is still pressed.
        public void Press()
        {
            IsPressed = true;
            try
            {
                Click?.Invoke(this, new RoutedEventArgs());
            }
            catch (Exception exception)
            {
                if (!Application.Current.Handle(exception))
                {
                    throw;
                }
            }
            finally
            {
                IsPressed = false;
            }
        }
    }
}
