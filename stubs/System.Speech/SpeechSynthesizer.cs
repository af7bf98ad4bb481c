// Stand-in for the speech device (System.Speech.Synthesis), with only what the program calls:
// the text it is given to speak is written to standard output.
namespace System.Speech.Synthesis
{
    public class Prompt
    {
    }

    public class SpeechSynthesizer
    {
        public Prompt SpeakAsync(string textToSpeak)
        {
            Console.WriteLine(textToSpeak);
            return new Prompt();
        }
    }
}
