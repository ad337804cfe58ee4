/*
 * Builds in code a list-cell template for one item: a ViewCell whose grid puts a bound image above
 * the name and details text. The fields img, id_DJ, name_dj and details are bound by name, so each
 * cell takes its values from the binding context it gets. The image goes through a converter
 * looked up by key.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace sellevo
{
	public partial class MainPage : ContentPage
	{
		object LoadDjTemplate ()
		{
			var cell = new ViewCell ();
			var nameScope = new NameScope ();
			// The name scope is attached to the cell, so the label registered next is found by
			// name within this cell only.
			NameScope.SetNameScope (cell, nameScope);

			var lblgotoLineUp = new Label ();
			((INameScope)nameScope).RegisterName ("lblgotoLineUp", lblgotoLineUp);
			if (lblgotoLineUp.StyleId == null)
				lblgotoLineUp.StyleId = "lblgotoLineUp";

			var rootGrid = new Grid ();
			// Star heights 7 and 3 split the cell between image and text, so a 200-unit cell gives
			// 140 and 60.
			rootGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (7, GridUnitType.Star) });
			rootGrid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (3, GridUnitType.Star) });
			rootGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

			var imageArea = new Grid ();
			Grid.SetRow (imageArea, 0);
			Grid.SetColumn (imageArea, 0);

			var imageGrid = new Grid {
				Margin = new Thickness (5, 5, 5, 5)
			};

			var image = new Image {
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Aspect = Aspect.Fill
			};
			// If no converter is found, FindConverter returns null and img reaches Source without
			// conversion.
			image.SetBinding (Image.SourceProperty, new Binding ("img", converter: FindConverter ("ByteArrayToImage")));
			imageGrid.Children.Add (image);

			var idLabel = new Label {
				FontSize = 12,
				IsVisible = false
			};
			// The hidden label keeps id_DJ in the cell without showing it.
			idLabel.SetBinding (Label.TextProperty, new Binding ("id_DJ"));
			imageGrid.Children.Add (idLabel);

			imageArea.Children.Add (imageGrid);
			rootGrid.Children.Add (imageArea);

			var textArea = new Grid ();
			Grid.SetRow (textArea, 1);
			Grid.SetColumn (textArea, 0);
			// A 2:8 split gives the name a fifth of the text area and the details the rest.
			textArea.RowDefinitions.Add (new RowDefinition { Height = new GridLength (2, GridUnitType.Star) });
			textArea.RowDefinitions.Add (new RowDefinition { Height = new GridLength (8, GridUnitType.Star) });

			lblgotoLineUp.SetBinding (Label.TextProperty, new Binding ("name_dj"));
			lblgotoLineUp.TextColor = Color.White;
			lblgotoLineUp.FontSize = 20;
			Grid.SetRow (lblgotoLineUp, 0);
			lblgotoLineUp.VerticalOptions = LayoutOptions.StartAndExpand;
			lblgotoLineUp.HorizontalOptions = LayoutOptions.Center;
			lblgotoLineUp.Margin = new Thickness (20, 0, 20, 0);
			textArea.Children.Add (lblgotoLineUp);

			var detailsLabel = new Label {
				TextColor = Color.White,
				Margin = new Thickness (20, 0, 20, 0),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow (detailsLabel, 1);
			detailsLabel.SetBinding (Label.TextProperty, new Binding ("details"));
			textArea.Children.Add (detailsLabel);

			rootGrid.Children.Add (textArea);

			cell.View = rootGrid;
			return cell;
		}

		IValueConverter FindConverter (string key)
		{
			object value;
			// Page resources win over application ones for the same key; a non-converter value
			// there yields null without trying the application.
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value as IValueConverter;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value as IValueConverter;
			return null;
		}
	}
}
