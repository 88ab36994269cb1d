// Stand-in for the two bound Java libraries (com.cyvirel's FieldHolder card field, com.melvolin's VoiceRecognition), written from their callers; reached only through JNIEnv.
using System;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Speech;

namespace Jvm
{
	// com.cyvirel.views.FieldHolder: holds a card; once all four parts are complete and the number passes Luhn it tells its CardValidListener.
	[JavaClass ("com/cyvirel/views/FieldHolder")]
	internal sealed class FieldHolder : JavaPeer
	{
		IntPtr listener;
		string number = "", month = "", year = "", cvv = "";

		public FieldHolder (Context context) { }

		public void setCardValidListener (IntPtr value) { listener = value; }
		public string getCardNumber () { return number; }
		public string getExprMonth () { return month; }
		public string getExprYear () { return year; }
		public string getCVV () { return cvv; }

		public void setCard (string cardNumber, string expiryMonth, string expiryYear, string cardCvv)
		{
			number = new string ((cardNumber ?? "").Where (char.IsDigit).ToArray ());
			month = expiryMonth ?? "";
			year = expiryYear ?? "";
			cvv = cardCvv ?? "";
			if (isFieldsValid () && listener != IntPtr.Zero)
				Call (listener, "cardIsValid", "()V");
		}

		public bool isFieldsValid ()
		{
			return number.Length >= 13 && number.Length <= 19 && Luhn (number)
				&& int.TryParse (month, out var m) && m >= 1 && m <= 12 && month.Length == 2
				&& year.Length == 2 && year.All (char.IsDigit)
				&& (cvv.Length == 3 || cvv.Length == 4) && cvv.All (char.IsDigit);
		}

		static bool Luhn (string digits)
		{
			int sum = 0;
			for (int i = 0; i < digits.Length; i++) {
				int d = digits [digits.Length - 1 - i] - '0';
				if (i % 2 == 1)
					d = d * 2 > 9 ? d * 2 - 9 : d * 2;
				sum += d;
			}
			return sum % 10 == 0;
		}
	}

	// com.melvolin.voicerecognizer.VoiceRecognition: listens continuously through Android's SpeechRecognizer and hands each
	// recognized text to its delegate's RecognitionScore(hypothesis, score, utteranceId).
	[JavaClass ("com/melvolin/voicerecognizer/VoiceRecognition", "com/melvolin/voicerecognizer/IVoiceRecognition")]
	internal sealed class VoiceRecognition : JavaPeer, IRecognitionListener
	{
		const string ScoreSignature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

		readonly Context context;
		IntPtr @delegate;
		SpeechRecognizer recognizer;
		bool listening;
		int utterances;

		public VoiceRecognition (Context context, string key) { this.context = context; }

		public void setDelegate (IntPtr value) { @delegate = value; }

		public void StartListening ()
		{
			if (recognizer == null) {
				recognizer = SpeechRecognizer.CreateSpeechRecognizer (context);
				recognizer.SetRecognitionListener (this);
			}
			listening = true;
			recognizer.StartListening (new Intent (RecognizerIntent.ActionRecognizeSpeech));
		}

		public void StopListening ()
		{
			listening = false;
			recognizer?.StopListening ();
		}

		public void Destroy ()
		{
			listening = false;
			recognizer?.Destroy ();
			recognizer = null;
		}

		public void OnResults (Bundle results)
		{
			var texts = results?.GetStringArrayList (SpeechRecognizer.ResultsRecognition);
			var scores = results?.GetFloatArray (SpeechRecognizer.ConfidenceScores);
			if (texts != null && texts.Count > 0 && @delegate != IntPtr.Zero) {
				var score = scores != null && scores.Length > 0 ? scores [0] : 0f;
				Call (@delegate, "RecognitionScore", ScoreSignature,
					new JValue (JNIEnv.NewString (texts [0])),
					new JValue (JNIEnv.NewString (score.ToString (CultureInfo.InvariantCulture))),
					new JValue (JNIEnv.NewString ((++utterances).ToString (CultureInfo.InvariantCulture))));
			}
			Resume ();
		}

		public void OnError (SpeechRecognizerError error) { Resume (); }

		void Resume ()
		{
			if (listening && recognizer != null)
				recognizer.StartListening (new Intent (RecognizerIntent.ActionRecognizeSpeech));
		}

		public void OnBeginningOfSpeech () { }
		public void OnBufferReceived (byte[] buffer) { }
		public void OnEndOfSpeech () { }
		public void OnEvent (int eventType, Bundle @params) { }
		public void OnPartialResults (Bundle partialResults) { }
		public void OnReadyForSpeech (Bundle @params) { }
		public void OnRmsChanged (float rmsdB) { }
	}
}
