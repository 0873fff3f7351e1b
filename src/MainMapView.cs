/*
 * Main map whose postcard button is a static callback, assigned during game setup.
 */
using System;

public class MainMapView : UIView
{
	public static Action OnPostcardButtonClicked;
}
