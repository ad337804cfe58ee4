/*
 * Builds, in code, the visual for one list row: a ViewCell holding a three-column grid with a
 * bound picture, three bound text lines and a tappable icon label. LoadDataTemplate creates the
 * whole tree and returns the cell, and LookupResource supplies the converter and font family it
 * needs. Bindings use paths such as "img", "show", "person", "time" and "id_LineUp", so their
 * values come from whatever binding context the cell later receives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;


namespace sellevo

{
	public partial class MainPage : ContentPage
	{
		private sealed partial class LineUpTemplate
		{
			/// <summary>
			/// Each call builds a fresh cell and fresh controls with nothing cached, so every row
			/// owns its own tree.
			/// </summary>
			internal object LoadDataTemplate()
			{
				ViewCell cell = new ViewCell();
				// A name scope per cell lets every row register "lblgotoLineUp" without clashing,
				// and FindByName on that cell resolves to its own label.
				NameScope nameScope = new NameScope();
				NameScope.SetNameScope(cell, nameScope);

				Label lblgotoLineUp = new Label();
				((INameScope)nameScope).RegisterName("lblgotoLineUp", lblgotoLineUp);
				{
					// An id that is already set is kept; only a null StyleId gets the registered
					// name.
					if (lblgotoLineUp.StyleId == null)
					{
						lblgotoLineUp.StyleId = "lblgotoLineUp";
					}
				}

				Grid rowGrid = new Grid();
				rowGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
				// The star widths 33, 52 and 15 add up to 100, so the columns take those
				// percentages of the row; a 300-unit row gives 99, 156 and 45.
				rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(33, GridUnitType.Star) });
				rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(52, GridUnitType.Star) });
				rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(15, GridUnitType.Star) });

				// Picture column
				Grid imageColumn = new Grid();
				imageColumn.SetValue(Grid.RowProperty, 0);
				imageColumn.SetValue(Grid.ColumnProperty, 0);

				Grid imageHolder = new Grid();
				imageHolder.Margin = new Thickness(5.0, 5.0, 5.0, 5.0);

				Image image = new Image();
				// If "ByteArrayToImage" is not found, LookupResource returns null and the binding
				// runs with no converter.
				image.SetBinding(Image.SourceProperty, new Binding("img", converter: (IValueConverter)LookupResource("ByteArrayToImage")));
				image.VerticalOptions = LayoutOptions.CenterAndExpand;
				image.HorizontalOptions = LayoutOptions.CenterAndExpand;
				image.Aspect = Aspect.Fill;
				imageHolder.Children.Add(image);

				Label idLabel = new Label();
				idLabel.FontSize = 12;
				idLabel.SetBinding(Label.TextProperty, new Binding("id_LineUp"));
				// The hidden label carries id_LineUp inside the row's visual tree without showing
				// it.
				idLabel.IsVisible = false;
				imageHolder.Children.Add(idLabel);

				imageColumn.Children.Add(imageHolder);
				rowGrid.Children.Add(imageColumn);

				// Text column
				Grid textColumn = new Grid();
				textColumn.SetValue(Grid.RowProperty, 0);
				textColumn.SetValue(Grid.ColumnProperty, 1);
				// Five equal star rows each take a fifth of the height, and only rows 1 to 3 get
				// content, so rows 0 and 4 act as top and bottom spacing.
				textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
				textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
				textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
				textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
				textColumn.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });

				StackLayout showStack = new StackLayout();
				showStack.VerticalOptions = LayoutOptions.Center;
				showStack.SetValue(Grid.RowProperty, 1);
				Label showLabel = new Label();
				showLabel.FontSize = 15;
				showLabel.TextColor = Color.White;
				showLabel.FontAttributes = FontAttributes.Bold;
				showLabel.SetBinding(Label.TextProperty, new Binding("show"));
				showLabel.WidthRequest = 30.0;
				showStack.Children.Add(showLabel);
				textColumn.Children.Add(showStack);

				StackLayout personStack = new StackLayout();
				personStack.VerticalOptions = LayoutOptions.Center;
				personStack.SetValue(Grid.RowProperty, 2);
				Label personLabel = new Label();
				personLabel.FontSize = 14;
				personLabel.TextColor = Color.White;
				personLabel.SetBinding(Label.TextProperty, new Binding("person"));
				personLabel.WidthRequest = 30.0;
				personStack.Children.Add(personLabel);
				textColumn.Children.Add(personStack);

				StackLayout timeStack = new StackLayout();
				timeStack.VerticalOptions = LayoutOptions.Center;
				timeStack.SetValue(Grid.RowProperty, 3);
				Label timeLabel = new Label();
				timeLabel.FontSize = 14;
				timeLabel.TextColor = Color.White;
				timeLabel.SetBinding(Label.TextProperty, new Binding("time"));
				timeLabel.WidthRequest = 30.0;
				timeStack.Children.Add(timeLabel);
				textColumn.Children.Add(timeStack);

				rowGrid.Children.Add(textColumn);

				// Arrow column
				Grid arrowColumn = new Grid();
				arrowColumn.SetValue(Grid.RowProperty, 0);
				arrowColumn.SetValue(Grid.ColumnProperty, 2);

				lblgotoLineUp.Text = "\uF054";
				lblgotoLineUp.TextColor = Color.White;
				// The glyph set above is shown in the font named by the "FontAwesomeSolid"
				// resource; a failed lookup leaves FontFamily null.
				lblgotoLineUp.FontFamily = (string)LookupResource("FontAwesomeSolid");
				lblgotoLineUp.FontSize = 20;
				lblgotoLineUp.VerticalOptions = LayoutOptions.CenterAndExpand;
				lblgotoLineUp.HorizontalOptions = LayoutOptions.End;
				// The 25-unit right margin keeps the end-aligned icon away from the row's right
				// edge.
				lblgotoLineUp.Margin = new Thickness(0.0, 0.0, 25.0, 0.0);

				TapGestureRecognizer tap = new TapGestureRecognizer();
				// The handler is read from root, so root must be non-null before LoadDataTemplate
				// runs, or this line throws.
				tap.Tapped += root.OnTapGestureRecognizerTappedHamburguer;
				tap.NumberOfTapsRequired = 1;
				lblgotoLineUp.GestureRecognizers.Add(tap);

				arrowColumn.Children.Add(lblgotoLineUp);
				rowGrid.Children.Add(arrowColumn);

				cell.View = rowGrid;
				return cell;
			}

			/// <summary>
			/// Page resources are searched before application resources, so a page key shadows an
			/// application key with the same name; null comes back when neither has it.
			/// </summary>
			private object LookupResource(string key)
			{
				object value;
				if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out value))
				{
					return value;
				}
				// Application.Current can be null when no application instance exists, hence the
				// guard.
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				{
					return value;
				}
				return null;
			}
		}
	}
}
