/*
 * Captures one credit-card field (card number, expiry month, expiry year or CVV) by voice, inside
 * a view that starts hidden. The constructor builds two panels that take turns being visible: a
 * listening panel with prompts, a waveform and a finish button, and a result panel with the
 * recognized text, a try-again button and a button for the next value. StartRecording shows the
 * view, registers it as the recognizer's delegate and resumes recognition. RecognitionScore then
 * appends each hypothesis to the captured value and cancels the pending processing delay. The
 * finish click waits for that delay, suspends recognition, formats the value, raises the
 * validation event for the capture type and swaps the panels; try-again clears and resumes, and
 * the next-value click suspends and raises DataCaptured.
 */
using System;
using Xamarin.Forms;
using System.Threading;
using System.Threading.Tasks;

namespace branebex.UI.ContentViews
{
	using Color = Xamarin.Forms.Color;

	/// <summary>
	/// Acts as the recognizer's delegate, so hypotheses arrive through RecognitionScore while this
	/// instance is the registered delegate.
	/// </summary>
	public class CaptureCCNumber : ContentView, IVoiceRecognitionDelegate
	{

		/// <summary>
		/// Raised by the next-value button after recognition is suspended, so the host can move on
		/// to the next field.
		/// </summary>
		public event EventHandler DataCaptured;
		/// <summary>
		/// Only the validation event matching the capture type is raised, and only once the finish
		/// click has waited out its delay; listeners can read CapturedValue.
		/// </summary>
		public event EventHandler ValidateCCEvent;
		public event EventHandler ValidateMonthEvent;
		public event EventHandler ValidateYearEvent;
		public event EventHandler ValidateCVVEvent;

		/// <summary>
		/// Public and set by the constructor; StartRecording assigns this view as its Delegate.
		/// </summary>
		public IVoiceRecognition VoiceRecognition;

		/// <summary>
		/// Ends the four-second wait in OnStopRecordingClick early when a hypothesis arrives. It is
		/// replaced with a fresh instance on each StartRecording and try-again.
		/// </summary>
		private CancellationTokenSource _ProcessingDelayCancellationTokenSource;

		private Color _BorderColor = UI.Color.AppGrayBackground.ToFormsColor();
		private Color _BlueTextColor = UI.Color.AppBlue.ToFormsColor();
		private Color _TextColor = UI.Color.AppGray.ToFormsColor();
		private Color _BlueBorderColor = UI.Color.AppBlue.ToFormsColor();


		/// <summary>
		/// Listening-panel controls. finishRecordingButton and finishTapLabel are changed while
		/// processing and restored afterwards.
		/// </summary>
		ButtonFinishRecording finishRecordingButton;
		/// <summary>
		/// capturingStack (listening) and capturedStack (result) are shown one at a time and
		/// swapped by the finish and try-again handlers.
		/// </summary>
		StackLayout capturingStack;
		VoiceCapturedEntry finalDataLab;
		ButtonRecordVoice startRecordingNextValueButton;
		ButtonTryAgain tryAgainBut;
		StackLayout capturedStack;
		StackLayout animatedImageStack;
		LabelCustomFont finishTapLabel;
		ActivityIndicator processingIndicator;



		/// <summary>
		/// Default size and family for most labels; some controls use fixed sizes of 14, 18 or 19
		/// instead.
		/// </summary>
		private int _fontSize = 18;
		private string _fontFamily = "Spinnaker";


		private string _primaryPrompt;
		private string _secondaryPrompt;
		private string _informationPrompt;
		private string _itemSpecificText; 
		private string _itemSpecificText2;
		/// <summary>
		/// Set only in the expiry-month branch of the finish handler, and only there used to build
		/// the displayed text.
		/// </summary>
		private string capturedMonthName;

		/// <summary>
		/// Picks which validation event fires and how the captured text is formatted for display.
		/// </summary>
		public enum CaptureType
		{
			CardNumber,
			ExpirationMonth,
			ExpirationYear,
			CVV
		}

		/// <summary>
		/// Builds the full control tree once, but only fills in data when recognition results
		/// arrive. Prompts may be null or empty; only the secondary prompt is checked before its
		/// label is added.
		/// </summary>
		public CaptureCCNumber(IVoiceRecognition VR, string PrimaryPrompt, string SecondaryPrompt, string InformationPrompt, string ItemSpecificText, string ItemSpecificText2, CaptureType CaptureType)
		{
			VoiceRecognition = VR;
			_primaryPrompt = PrimaryPrompt;
			_secondaryPrompt = SecondaryPrompt;
			_informationPrompt = InformationPrompt;
			_itemSpecificText = ItemSpecificText;
			_itemSpecificText2 = ItemSpecificText2;

			_captureType = CaptureType;

			// The result panel starts hidden and is shown after the finish click has processed the
			// value.
			capturedStack = new StackLayout
			{
				IsVisible = false,
				BackgroundColor = Color.FromRgb(249, 249, 249),
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0, 0, 0, 0)
			};


			// Upper part of the result panel: information prompt, bordered value box, next-value
			// button and item-specific texts.
			StackLayout captureStack = new StackLayout
			{
				Spacing = 10,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 10, 0, 10),
				VerticalOptions = LayoutOptions.StartAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = {
					new LabelCustomFont() { 
						Text = _informationPrompt,
						Font = Device.OnPlatform(
						Font.OfSize(_fontFamily, _fontSize),
						Font.OfSize(_fontFamily, _fontSize),
						Font.OfSize(_fontFamily, _fontSize)),
						TextColor = _BlueTextColor,
						VerticalOptions = LayoutOptions.End,
						HorizontalOptions = LayoutOptions.CenterAndExpand
					},

				}
			};

			// Disabled, so it only displays the recognized text and cannot be typed into.
			finalDataLab = new VoiceCapturedEntry
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				TextColor = _TextColor,
				BackgroundColor = Color.Transparent,
				IsEnabled = false,
				HeightRequest = 40,
				WidthRequest = 280
			};

			// A 3x3 grid with 1-unit outer rows and columns around a star-sized centre. Filling
			// the outer cells with BoxViews draws a 1-unit frame around the entry.
			var capturedNumberGrid = new Grid
			{
				Padding = new Thickness(0, 0, 0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute)},
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)},
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute)}
				}
			};



			// Either branch puts eight border-coloured boxes in the outer cells and the entry in
			// the centre cell (column 1, row 1).
			if (_captureType == CaptureType.CardNumber)
			{
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 1, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 1);

				capturedNumberGrid.Children.Add(finalDataLab, 1, 1);

				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 1);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 2);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 1, 2);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 2);
			}
			else
			{
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 1, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 0);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 1);

				capturedNumberGrid.Children.Add(finalDataLab, 1, 1);

				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 1);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 0, 2);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 1, 2);
				capturedNumberGrid.Children.Add(new BoxView { HeightRequest = 0, Color = _BorderColor }, 2, 2);
			}



			captureStack.Children.Add(capturedNumberGrid);

			// Transparent, with no text colour, so only its image shows. setRecordImage or
			// setLastStepImage picks that image in the finish handler.
			startRecordingNextValueButton = new ButtonRecordVoice
			{
				BackgroundColor = Color.Transparent,
				BorderColor = Color.Transparent,
				TextColor = Color.Transparent,
				Font = Device.OnPlatform(
						Font.OfSize(_fontFamily, 18),
						Font.SystemFontOfSize(18),
						Font.SystemFontOfSize(18)),
				BorderWidth = 0,
				WidthRequest = 80,
				HeightRequest = 80,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,

			};

			// Stacks the next-value button over the two item-specific labels, with 15 and 10 units
			// of top padding.
			var verticalHolderStack = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 0),
				Spacing = 0,
				BackgroundColor = Color.Transparent,
				Children = {
					new StackLayout{
						Orientation = StackOrientation.Vertical,
						VerticalOptions = LayoutOptions.Start,
						BackgroundColor = Color.Transparent,
						Padding = new Thickness(0, 15, 0, 0),
						Spacing = 0,

						Children = {

							startRecordingNextValueButton
						}
					},

					new StackLayout {
						Orientation = StackOrientation.Vertical,
						VerticalOptions = LayoutOptions.Start,
						BackgroundColor = Color.Transparent,
						Padding = new Thickness(0, 10, 0, 0),
						Spacing = 0,
						Children = {
							new LabelCustomFont() { 
								Text=_itemSpecificText,
								XAlign = TextAlignment.Start, YAlign = TextAlignment.Center,
								Font = Device.OnPlatform(
									Font.OfSize(_fontFamily, _fontSize),
									Font.OfSize(_fontFamily, _fontSize),
									Font.OfSize(_fontFamily, _fontSize)
								),
								TextColor = _BlueTextColor,
								HorizontalOptions = LayoutOptions.CenterAndExpand,
							},

							new LabelCustomFont() { 
								Text=_itemSpecificText2,
								XAlign = TextAlignment.Start, YAlign = TextAlignment.Center,
								Font = Device.OnPlatform(
									Font.OfSize(_fontFamily, _fontSize),
									Font.OfSize(_fontFamily, _fontSize),
									Font.OfSize(_fontFamily, _fontSize)
								),
								TextColor = _BlueTextColor,
								HorizontalOptions = LayoutOptions.CenterAndExpand,

							}
						}

					}
				}
			};

			// A single-cell grid used only to centre the holder stack horizontally.
			var verticalHolderGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = Color.Transparent,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)}
				}
			};

			verticalHolderGrid.Children.Add(verticalHolderStack, 0, 0);

			captureStack.Children.Add(verticalHolderGrid);

			// Bottom area of the result panel: a 0.5-high gray divider above the try-again grid.
			var tryAgainStack = new StackLayout
			{
				Spacing = 0,
				Padding = new Thickness(0, 0, 0, 0),
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = {
					new BoxView {
						HeightRequest = 0.5,
						Color = Color.Gray,
						HorizontalOptions = LayoutOptions.FillAndExpand
					}
				}
			};

			// Restarts listening for the same field; sized 280x40 by default and enlarged on 1610
			// tablets further down.
			tryAgainBut = new ButtonTryAgain
			{
				Text = Strings.Get("kVoiceCaptureTryAgain"),
				Font = Device.OnPlatform(
						Font.OfSize(_fontFamily, _fontSize),
						Font.SystemFontOfSize(_fontSize),
						Font.SystemFontOfSize(_fontSize)),
				TextColor = _BlueTextColor,
				BackgroundColor = Color.White,
				BorderColor = _BlueBorderColor,
				BorderRadius = 5,
				BorderWidth = 1,
				WidthRequest = 280,
				HeightRequest = 40,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			// Fixed at 300 wide, or 500 on 1610 tablets, so the gray band around the button does
			// not span the screen.
			var tryAgainGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.End,
				Padding = new Thickness(0, 0, 0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				WidthRequest = 300,
				BackgroundColor = UI.Color.AppGrayBorder.ToFormsColor(),
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star)}
				}
			};

			tryAgainGrid.Children.Add(new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				BackgroundColor = UI.Color.AppGrayBackground.ToFormsColor(),
				Padding = new Thickness(0),
				Spacing = 0,
				HeightRequest = 90,
				WidthRequest = 300,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Children = {
					tryAgainBut
				}
			});

			tryAgainStack.Children.Add(tryAgainGrid);

			capturedStack.Children.Add(captureStack);
			capturedStack.Children.Add(tryAgainStack);

			// The listening panel is visible at first, so the first StartRecording shows it
			// without any swap.
			capturingStack = new StackLayout
			{
				IsVisible = true,
				Spacing = 0,
				BackgroundColor = Color.FromRgb(249, 249, 249),
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0, 10, 0, 10),
				Children = {

					new LabelCustomFont() { 
						Text = _primaryPrompt,
						Font = Device.OnPlatform(
							Font.OfSize(_fontFamily, 19),
							Font.OfSize(_fontFamily, 19),
							Font.OfSize(_fontFamily, 19)
						),
						TextColor = _BlueTextColor,
						HorizontalOptions = LayoutOptions.CenterAndExpand
					},
				}
			};



			// The secondary prompt label is added only when text was given, so an empty prompt
			// leaves no blank line.
			if (!String.IsNullOrEmpty(_secondaryPrompt))
			{
				capturingStack.Children.Add(new LabelCustomFont()
				{
					Text = _secondaryPrompt,

					Font = Device.OnPlatform(
							Font.OfSize(_fontFamily, 18),
							Font.OfSize(_fontFamily, 18),
							Font.OfSize(_fontFamily, 18)
						),
					TextColor = _BlueTextColor,
					HorizontalOptions = LayoutOptions.CenterAndExpand
				});
			}



			// Fixed listening hint in a smaller size (14) and gray, under the prompts.
			capturingStack.Children.Add(new LabelCustomFont()
			{
				Text = Strings.Get("kVoiceCaptureListening"),

				Font = Device.OnPlatform(
					Font.OfSize(_fontFamily, 14),
					Font.OfSize(_fontFamily, 14),
					Font.OfSize(_fontFamily, 14)
				),
				TextColor = _TextColor,
				HorizontalOptions = LayoutOptions.CenterAndExpand

			});

			// Waveform animation in a 200-high area, with 35 units of top padding from its holder
			// stack.
			WaveformAnimated waveAnimated = new WaveformAnimated
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.Transparent,
				HeightRequest = 200
			};

			animatedImageStack = new StackLayout
			{
				IsVisible = true,
				BackgroundColor = Color.Transparent,
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 35, 0, 10),
				Spacing = 0,


				Children = {
					waveAnimated

				}
			};

			capturingStack.Children.Add(animatedImageStack);

			// Already spinning but hidden; the finish handler only toggles visibility while it
			// processes.
			processingIndicator = new ActivityIndicator
			{
				Color = UI.Color.DarkBlue.ToFormsColor(),
				IsEnabled = true,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.Center,
				HeightRequest = 80,
				WidthRequest = 80,
				IsRunning = true,
				IsVisible = false
			};


			// Triggers OnStopRecordingClick; hidden during processing so it cannot be tapped again
			// mid-wait.
			finishRecordingButton = new ButtonFinishRecording
			{
				BackgroundColor = Color.Transparent,
				Font = Device.OnPlatform(
						Font.OfSize(_fontFamily, 18),
						Font.SystemFontOfSize(18),
						Font.SystemFontOfSize(18)),
				BorderWidth = 0,
				WidthRequest = 80,
				HeightRequest = 80,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.Center,



			};



			// Shows the submit hint normally and the processing text during the finish wait.
			finishTapLabel = new LabelCustomFont
			{
				Text = Strings.Get("kVoiceCaptureSubmitLabel"),
				VerticalOptions = LayoutOptions.End,
				HeightRequest = 35,
				YAlign = TextAlignment.End,
				Font = Device.OnPlatform(
						Font.OfSize(_fontFamily, 18),
						Font.OfSize(_fontFamily, 18),
						Font.OfSize(_fontFamily, 18)
					),
				TextColor = _BlueTextColor,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			// Indicator, finish button and label sit at the bottom of the listening panel, 70
			// units above the edge.
			var FinishRecordingStack = new StackLayout
			{
				Spacing = 5,
				BackgroundColor = Color.Transparent,
				Padding = new Thickness(0, 0, 0, 70),
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.EndAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,

				Children = {
					processingIndicator,
					finishRecordingButton,
					finishTapLabel
				}

			};

			capturingStack.Children.Add(FinishRecordingStack);


			// Handlers are attached once here and never detached.
			startRecordingNextValueButton.Clicked += OnStartRecordingNextValueClick;
			tryAgainBut.Clicked += OnTryAgainClick;
			finishRecordingButton.Clicked += OnStopRecordingClick;

			// Holds both panels; visibility decides which one shows.
			var recordingStack = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				BackgroundColor = Color.FromRgb(249, 249, 249),
				Padding = new Thickness(0, 45, 0, 0),
			};

			recordingStack.Children.Add(capturingStack);
			recordingStack.Children.Add(capturedStack);

			// On 1610 tablets the try-again button grows to 500x70, and its grid is widened to 500
			// to match.
			if (BraneBexApp.isTablet1610)
			{
				tryAgainBut.HeightRequest = 70;
				tryAgainBut.WidthRequest = 500;
				tryAgainGrid.WidthRequest = 500;
			}

			Content = recordingStack;
			// Hidden until StartRecording is called.
			IsVisible = false;
		}

		/// <summary>
		/// Must be called before any voice result is expected, since it is what makes this view the
		/// recognizer's delegate.
		/// </summary>
		public void StartRecording()
		{
			System.Diagnostics.Debug.WriteLine("CaptureCCNumber Start Recording");
			IsVisible = true;
			VoiceRecognition.Delegate = this;
			VoiceRecognition.ResumeRecognition();
			// A fresh source keeps a cancellation made in an earlier round from ending the next
			// finish wait at once.
			this._ProcessingDelayCancellationTokenSource = new CancellationTokenSource();
		}

		/// <summary>
		/// Suspends recognition before notifying, so no further hypotheses are appended once the
		/// host moves on.
		/// </summary>
		void OnStartRecordingNextValueClick(object sender, EventArgs e)
		{
			VoiceRecognition.SuspendRecognition();
			if (DataCaptured != null)
			{
				DataCaptured(this, e);
			}
		}

		/// <summary>
		/// Async void on a click handler. The UI changes before and after the await happen in order
		/// around the up-to-four-second wait.
		/// </summary>
		async void OnStopRecordingClick(object sender, EventArgs e)
		{
			finishRecordingButton.IsVisible = false;
			processingIndicator.IsVisible = true;
			finishTapLabel.Text = Strings.Get("kVoiceCaptureProcessing");

			// Covers a finish click when StartRecording was never called, so the wait still has a
			// token.
			if (_ProcessingDelayCancellationTokenSource == null)
				_ProcessingDelayCancellationTokenSource = new CancellationTokenSource();

			CancellationToken ct = _ProcessingDelayCancellationTokenSource.Token;

			// If a hypothesis arrived earlier, the source is already cancelled and the delay ends
			// at once. Otherwise it lasts up to 4000 ms or until RecognitionScore cancels it. The
			// cancellation exception is swallowed so both paths go on to process.
			try
			{
				// wait for PocketSphinx to return any remaning words before stopping the Speech Recognition

				await Task.Delay(4000, ct);
			}
			catch (OperationCanceledException)
			{
			}

			// Stops further hypotheses from appending to _capturedValue while the result is shown.
			VoiceRecognition.SuspendRecognition();
			string info = "";

			// Each case sets the displayed text and the next-value button image, then raises its
			// own validation event.
			switch (_captureType)
			{
				case CaptureType.CardNumber:
					info = _capturedValue;
					// Card number, expiry month and expiry year set the record image. Only CVV
					// sets the last-step image.
					startRecordingNextValueButton.setRecordImage();
					if (ValidateCCEvent != null)
					{
						ValidateCCEvent(this, e);
					}
					break;
				case CaptureType.CVV:
					info = _capturedValue;
					startRecordingNextValueButton.setLastStepImage(); //no next go button

					if (ValidateCVVEvent != null)
					{
						ValidateCVVEvent(this, e);
					}
					break;
				// Example: "7" or "07" gives month name 7 and shows "7 - name" or "07 - name".
				// "010" to "012" also match. Values such as "13" or "" match nothing, so the raw
				// text is shown.
				case CaptureType.ExpirationMonth:
					// we need to convert to month names for exp Month


					if (_capturedValue == "01" || _capturedValue == "1")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth1");
					}
					else if (_capturedValue == "02" || _capturedValue == "2")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth2");
					}
					else if (_capturedValue == "03" || _capturedValue == "3")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth3");
					}
					else if (_capturedValue == "04" || _capturedValue == "4")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth4");
					}
					else if (_capturedValue == "05" || _capturedValue == "5")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth5");
					}
					else if (_capturedValue == "06" || _capturedValue == "6")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth6");
					}
					else if (_capturedValue == "07" || _capturedValue == "7")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth7");
					}
					else if (_capturedValue == "08" || _capturedValue == "8")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth8");
					}
					else if (_capturedValue == "09" || _capturedValue == "9")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth9");
					}
					else if (_capturedValue == "10" || _capturedValue == "010")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth10");
					}
					else if (_capturedValue == "11" || _capturedValue == "011")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth11");
					}
					else if (_capturedValue == "12" || _capturedValue == "012")
					{
						capturedMonthName = Strings.Get("kVoiceCaptureCCExpMonth12");
					}
					else
					{
						capturedMonthName = "";
					}

					// An empty name means no month matched, so the raw value is shown without the
					// " - " suffix.
					if (capturedMonthName != "")
					{
						info = _capturedValue + " - " + capturedMonthName;
					}
					else
					{
						info = _capturedValue;
					}
					startRecordingNextValueButton.setRecordImage();
					if (ValidateMonthEvent != null)
					{
						ValidateMonthEvent(this, e);
					}
					break;
				case CaptureType.ExpirationYear:
					info = _capturedValue;
					startRecordingNextValueButton.setRecordImage();
					if (ValidateYearEvent != null)
					{
						ValidateYearEvent(this, e);
					}
					break;
			}

			// A null captured value (nothing recognized and never set) gives the entry null text.
			finalDataLab.Text = info;
			capturingStack.IsVisible = false;
			capturedStack.IsVisible = true;
			// Restores the finish button, indicator and label so the listening panel is in its
			// start state if try-again shows it again.
			finishRecordingButton.IsVisible = true;
			processingIndicator.IsVisible = false;
			finishTapLabel.Text = Strings.Get("kVoiceCaptureSubmitLabel");

		}

		/// <summary>
		/// Resumes recognition with a new token source and clears the value, so the next finish
		/// wait and the captured text both start from scratch.
		/// </summary>
		void OnTryAgainClick(object sender, EventArgs e)
		{
			VoiceRecognition.ResumeRecognition();
			this._ProcessingDelayCancellationTokenSource = new CancellationTokenSource();
			finalDataLab.Text = "";
			// Needed because RecognitionScore appends; without clearing, new speech would be added
			// after the rejected value.
			_capturedValue = "";
			capturedStack.IsVisible = false;
			capturingStack.IsVisible = true;
		}

		private CaptureType _captureType;
		/// <summary>
		/// Built up by RecognitionScore, cleared by try-again, and readable or replaceable through
		/// CapturedValue.
		/// </summary>
		private string _capturedValue;

		/// <summary>
		/// The public setter lets a host replace the value, for example after validation; the
		/// finish handler reads it only after its wait.
		/// </summary>
		public string CapturedValue
		{
			get
			{
				return _capturedValue;
			}
			set
			{
				_capturedValue = value;
			}
		}

		/// <summary>
		/// Called by the recognizer for each result. Hypotheses are concatenated with no separator,
		/// so "4111" followed by "1111" gives "41111111".
		/// </summary>
		public void RecognitionScore(string hypothesis, string recognitionScore, string utteranceID)
		{
			if (_captureType == CaptureType.ExpirationYear)
			{
				// For the expiry year only: if the hypothesis contains "2000", that text is
				// removed and the rest is parsed as a number and added to 2000, so "2000" plus
				// "19" becomes 2019, and "2000" alone stays 2000. When the rest is not a plain
				// non-negative integer, or the hypothesis contains no "2000", it is appended
				// unchanged, for the year check to judge.
				int start = hypothesis.IndexOf("2000");
				if (start >= 0)
				{
					// TryParse sets rest to zero when it fails, so a blank remainder makes 2000 +
					// 0. Replace removes every "2000", so "20002000" also becomes 2000.
					uint rest;
					string remainder = hypothesis.Replace("2000", "");
					if (UInt32.TryParse(remainder, out rest) || String.IsNullOrWhiteSpace(remainder))
						hypothesis = (2000 + rest).ToString();
				}
			}
			// _capturedValue may be null at first; string concatenation treats null as empty, so
			// the first hypothesis becomes the whole value.
			_capturedValue += hypothesis;
			// Cancels at most once per source: the check skips an already-cancelled token, and the
			// source is null only before StartRecording or the first finish click.
			if (this._ProcessingDelayCancellationTokenSource != null)
			{
				if (!this._ProcessingDelayCancellationTokenSource.Token.IsCancellationRequested)
				{
					this._ProcessingDelayCancellationTokenSource.Cancel();
				}
			}

		}

		/// <summary>
		/// The audio-session, audio-input and Pocketsphinx state callbacks that follow are left
		/// empty, so none of these events changes the panels or the captured value.
		/// </summary>
		public void AudioSessionInterruptionDidBegin()
		{
		}

		public void AudioSessionInterruptionDidEnd()
		{
		}

		public void AudioInputDidBecomeUnavailable()
		{
		}

		public void AudioInputDidBecomeAvailable()
		{
		}

		public void PocketsphinxDidStartCalibration()
		{
		}

		public void PocketsphinxDidCompleteCalibration()
		{
		}

		public void PocketsphinxRecognitionLoopDidStart()
		{
		}

		public void PocketsphinxDidStartListening()
		{
		}

		public void PocketsphinxDidDetectSpeech()
		{
		}

		public void PocketsphinxDidDetectFinishedSpeech()
		{
		}

		public void PocketsphinxDidStopListening()
		{
		}

		public void PocketsphinxDidSuspendRecognition()
		{
		}

		public void PocketsphinxDidResumeRecognition()
		{
		}

		/// <summary>
		/// Setup failure is not acted on, so the view stays on the listening panel with no result.
		/// </summary>
		public void PocketSphinxContinuousSetupDidFail()
		{

		}

		/// <summary>
		/// A missing microphone permission is likewise ignored here; the finish button still runs
		/// its wait and shows whatever value exists.
		/// </summary>
		public void PocketsphinxFailedNoMicPermissions()
		{

		}

		/// <summary>
		/// The permission check result is not used by this view.
		/// </summary>
		public void MicPermissionCheckCompleted(bool result)
		{
		}
	}


}
