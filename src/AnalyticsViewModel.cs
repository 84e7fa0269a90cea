using System;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the AnalyticsViewModel
/// </summary>
public class AnalyticsViewModel
{    
	/// <summary>
	/// AnalyticsViewModel constructor
	/// </summary>
    public AnalyticsViewModel()
    {
        
    }
}
