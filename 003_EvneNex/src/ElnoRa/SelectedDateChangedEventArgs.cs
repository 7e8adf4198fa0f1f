/*
 * Event data carrying one selected date, set at construction and exposed read-only.
 */
using System; 
 
namespace ElnoRa 
{ 
	public class SelectedDateChangedEventArgs : EventArgs 
	{ 
		private DateTime pSelectedDate; 
		public SelectedDateChangedEventArgs(DateTime dateSelected) 
		{ 
			pSelectedDate = dateSelected; 
		} 
		public DateTime SelectedDate 
		{ 
			get { return pSelectedDate; } 
		} 
	} 
}
