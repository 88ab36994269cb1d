// Stand-in for the devices and device libraries: Android.Speech (the microphone), card.io (the camera) and SignaturePad (the touch screen); the device program feeds them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Speech
{
	public enum SpeechRecognizerError { NetworkTimeout = 1, Network = 2, Audio = 3, Server = 4, Client = 5, SpeechTimeout = 6, NoMatch = 7, RecognizerBusy = 8, InsufficientPermissions = 9 }

	public interface IRecognitionListener : IJavaObject
	{
		void OnBeginningOfSpeech ();
		void OnBufferReceived (byte[] buffer);
		void OnEndOfSpeech ();
		void OnError ([GeneratedEnum] SpeechRecognizerError error);
		void OnEvent (int eventType, Bundle @params);
		void OnPartialResults (Bundle partialResults);
		void OnReadyForSpeech (Bundle @params);
		void OnResults (Bundle results);
		void OnRmsChanged (float rmsdB);
	}

	public static class RecognizerIntent
	{
		public const string ActionRecognizeSpeech = "android.speech.action.RECOGNIZE_SPEECH";
	}

	// The microphone: recognizers that are listening get what the device hears.
	public class SpeechRecognizer : Java.Lang.Object
	{
		public const string ResultsRecognition = "results_recognition";
		public const string ConfidenceScores = "confidence_scores";

		static readonly List<SpeechRecognizer> recognizers = new List<SpeechRecognizer> ();
		IRecognitionListener listener;

		SpeechRecognizer () { }

		public bool IsListening { get; private set; }

		public static SpeechRecognizer CreateSpeechRecognizer (Context context)
		{
			var r = new SpeechRecognizer ();
			lock (recognizers)
				recognizers.Add (r);
			return r;
		}

		public void SetRecognitionListener (IRecognitionListener listener) { this.listener = listener; }

		/// <summary>
		/// The intent's extras are ignored and OnReadyForSpeech runs at once on the calling thread;
		/// Android reads the extras and calls the listener back later on the main thread.
		/// </summary>
		public void StartListening (Intent recognizerIntent)
		{
			IsListening = true;
			listener?.OnReadyForSpeech (new Bundle ());
		}

		public void StopListening () { IsListening = false; }

		public void Destroy ()
		{
			IsListening = false;
			lock (recognizers)
				recognizers.Remove (this);
		}

		// What the microphone hears: each listening recognizer stops and hands WORDS to its listener's OnResults
		// (on the app's main thread). False when nothing was listening.
		public static bool Hear (string words)
		{
			SpeechRecognizer[] listening;
			lock (recognizers)
				listening = recognizers.Where (r => r.IsListening && r.listener != null).ToArray ();
			foreach (var r in listening) {
				r.IsListening = false;
				var results = new Bundle ();
				results.PutStringArrayList (ResultsRecognition, new List<string> { words });
				results.PutFloatArray (ConfidenceScores, new [] { 1f });
				Application.RunOnMain (() => {
					r.listener.OnBeginningOfSpeech ();
					r.listener.OnEndOfSpeech ();
					r.listener.OnResults (results);
				});
			}
			return listening.Length > 0;
		}
	}
}

namespace Card.IO
{
	// The camera's card scanner; the device answers its request with a CreditCard in the "io.card.payment.scanResult" extra.
	public class CardIOActivity : Activity
	{
		public const string ExtraScanResult = "io.card.payment.scanResult";
	}

	public class CreditCard : Java.Lang.Object, IParcelable
	{
		public CreditCard (string cardNumber, int expiryMonth, int expiryYear, string cvv)
		{
			CardNumber = cardNumber;
			ExpiryMonth = expiryMonth;
			ExpiryYear = expiryYear;
			Cvv = cvv;
		}

		public string CardNumber { get; }
		public int ExpiryMonth { get; }
		public int ExpiryYear { get; }
		public string Cvv { get; }

		public string RedactedCardNumber {
			get {
				var n = CardNumber ?? "";
				var masked = new string ('\u2022', Math.Max (0, n.Length - 4)) + n.Substring (Math.Max (0, n.Length - 4));
				return string.Join (" ", Enumerable.Range (0, (masked.Length + 3) / 4).Select (i => masked.Substring (i * 4, Math.Min (4, masked.Length - i * 4))));
			}
		}
	}
}

namespace SignaturePad
{
	// The signature pad: strokes come from the touch screen (the device calls AddStroke).
	public class SignaturePadView : RelativeLayout
	{
		readonly List<System.Drawing.PointF> points = new List<System.Drawing.PointF> ();

		public SignaturePadView (Context context) : base (context)
		{
			ClearLabel = new TextView (context) { Text = "Clear" };
			SignaturePrompt = new TextView (context) { Text = "X" };
			Caption = new TextView (context) { Text = "Sign here" };
			SignatureLine = new View (context);
			BackgroundImageView = new ImageView (context);
			foreach (var v in new View[] { BackgroundImageView, SignatureLine, Caption, SignaturePrompt, ClearLabel })
				AddView (v);
		}

		public Color BackgroundColor { get; set; }
		public Color SignatureLineColor { get; set; }
		public Color StrokeColor { get; set; }
		public TextView ClearLabel { get; }
		public TextView SignaturePrompt { get; }
		public TextView Caption { get; }
		public View SignatureLine { get; }
		public ImageView BackgroundImageView { get; }

		public System.Drawing.PointF[] Points {
			get { lock (points) return points.ToArray (); }
		}

		public void AddStroke (IEnumerable<System.Drawing.PointF> stroke)
		{
			lock (points)
				points.AddRange (stroke);
		}

		public void Clear ()
		{
			lock (points)
				points.Clear ();
		}
	}
}
