/*
 * Declares the handler signature for events carrying SelectedDateChangedEventArgs.
 */
namespace ElnoRa {
    
    
    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
}
