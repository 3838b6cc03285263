/*
 * Builds a one-page PDF certificate from the score popup and opens it. Awake makes sure a folder
 * exists on the desktop and picks the first file name. GeneratePDF captures the popup texts and
 * starts a coroutine that draws images and paragraphs with sharpPDF. The coroutine then writes the
 * file under a name not yet taken and opens it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using sharpPDF;
using sharpPDF.Enumerators;

public class SimplePDF : MonoBehaviour
{
    public string FullFilePath;
    public ScorePopup ScorePopup;

    public int xPos;
    public int yPos;
    public int Width;

    private string _scoreText;

    private string _desktopPath;
    private string _fileDirectory;
    private int _counter;

    public string FolderName = "CriticalThinking";
    public string FileName = "CriticalThinkingCertificate";
    public string FileExtension = ".pdf";

    public void Awake()
    {
        _counter = 1;
        // The Create option has the framework create the desktop folder if it does not already
        // exist.
        _desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.Create);
        _fileDirectory = Path.Combine(_desktopPath, FolderName);

        CheckDirectory();

        FullFilePath = Path.Combine(_fileDirectory, FileName + FileExtension);
    }

    // Generate a neat little PDF!
    public void GeneratePDF()
    {
        StartCoroutine(CreatePDFWrapper());
        // CreatePDF reads _scoreText only after its first yield, and StartCoroutine returns at
        // that yield, so this assignment has run by then. The format puts a blank line between the
        // interaction, location and grading texts.
        _scoreText = string.Format("{0}{1}{1}{2}{3}{3}{4}",
    ScorePopup.InteractionText.text,
    Environment.NewLine,
    ScorePopup.LocationText.text,
    Environment.NewLine,
    ScorePopup.GradingText.text
        );
    }

    private IEnumerator CreatePDFWrapper()
    {
        yield return StartCoroutine(CreatePDF());
    }

    private IEnumerator CreatePDF()
    {
        // Create a document
        pdfDocument myDoc = new pdfDocument("Sample Application", "Me", false);

        // Create a page for the document
        pdfPage myFirstPage = myDoc.addPage(595, 842);

        yield return StartCoroutine(myFirstPage.newAddImage("FILE://" + Path.Combine(Path.Combine(Application.dataPath, "Sprites/PDFResources/Resources"), "background.jpg"), 0, 0));

        // Title and grading are centred in a box that starts at one tenth of the page width and
        // spans 80% of it; for 595 that is about x 59 with width 476.
        myFirstPage.addParagraph("Critical Thinking", myFirstPage.width / 10, 500, predefinedFont.csTimesRoman, 50, (int)(myFirstPage.width * 0.8f), 10, predefinedAlignment.csCenter, predefinedColor.csBlack);
        myFirstPage.addParagraph(string.Format("GRADING: {0}/5", ScorePopup.StarCount), myFirstPage.width / 10, 425, predefinedFont.csTimesRoman, 60, (int)(myFirstPage.width * 0.8f), 10, predefinedAlignment.csCenter, predefinedColor.csBlack);

        // Centres a Width-wide block on the page; with Width 300 it starts at about 297 - 150 =
        // 147.
        myFirstPage.addParagraph(_scoreText, myFirstPage.width / 2 - Width / 2, yPos, predefinedFont.csHelvetica, 10, Width, 10, predefinedAlignment.csLeft, predefinedColor.csBlack);

        myFirstPage.addParagraph("Name: ..........................................................." + Environment.NewLine +
            string.Format("Date: {0}", DateTime.Now.Date.ToString("dd-MM-yyyy")), myFirstPage.width / 4, 200, predefinedFont.csTimesRoman, 20, myFirstPage.width / 2);

        pdfTable myTable = new pdfTable();
        myTable.borderSize = 1;
        myTable.borderColor = new sharpPDF.pdfColor(predefinedColor.csWhite);

        yield return StartCoroutine(myFirstPage.newAddImage("FILE://" + Path.Combine(Path.Combine(Application.dataPath, "Sprites/PDFResources/Resources"), "ISeeYou.jpg"), 200, 50));
        yield return StartCoroutine(myFirstPage.newAddImage("FILE://" + Path.Combine(Path.Combine(Application.dataPath, "Sprites/PDFResources/Resources"), "eu.jpg"), myFirstPage.width - 350, 50));

        yield return null;
        CreateFile(myDoc);
    }

    /// <summary>
    /// Calls itself until the path is free. If CriticalThinkingCertificate.pdf exists it tries
    /// CriticalThinkingCertificate2.pdf, then 3, and so on. The counter persists, so later
    /// certificates continue from the last number.
    /// </summary>
    private void CreateFile(pdfDocument myDoc)
    {
        if (File.Exists(FullFilePath))
        {
            _counter++;
            FullFilePath = Path.Combine(_fileDirectory, FileName + _counter + FileExtension);
            CreateFile(myDoc);
        }
        else
        {
            // Deactivating the object stops its coroutines, but the rest of this synchronous call
            // still writes and opens the file.
            gameObject.SetActive(false);
            myDoc.createPDF(FullFilePath);
            // Shell execution opens the PDF with whatever program the system associates with the
            // file type.
            Process.Start(new ProcessStartInfo(FullFilePath) { UseShellExecute = true });
        }
    }

    public void CheckDirectory()
    {
        if (!Directory.Exists(_fileDirectory))
        {
            Directory.CreateDirectory(_fileDirectory);
        }
    }
}
