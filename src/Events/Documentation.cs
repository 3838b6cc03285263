/*
 * ViewedDocument passes a document id to each OnDocumentViewed subscriber, and the null check
 * keeps the call harmless when nobody is listening.
 */
using UnityEngine;

namespace Events
{
    public class Documentation
    {
        public delegate void DocumentHandler(EDocuments documentId);

        public static event DocumentHandler OnDocumentViewed;

        public static void ViewedDocument(EDocuments documentId)
        {
            if (OnDocumentViewed != null)
            {
                OnDocumentViewed(documentId);
            }
        }
    }
}
