/// <summary>
/// Names the documents that can be referred to, with None for none.
/// </summary>
public enum EDocuments
{
    None,
    CompanyPolicy,
    CaseStudy1,
    CaseStudy2,
    CaseStudy3,
    CulturalBackground,
    CriticalThinkingGoalOption,
}
