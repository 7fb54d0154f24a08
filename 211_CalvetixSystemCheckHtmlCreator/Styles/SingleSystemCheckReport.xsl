<?xml version="1.0" encoding="utf-8"?>
<!-- GC system check report (one file, one stylesheet): SingleStyleHtmlFactory has already put the
     CSS and logo paths in ReportInfo and translated the names. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <!-- The factory hands over the report element itself, with no document node above it. -->
  <xsl:template match="*">
    <html>
      <head>
        <title><xsl:value-of select="ReportInfo/ReportName"/></title>
        <link rel="stylesheet" type="text/css" href="{ReportInfo/CSSPath}"/>
      </head>
      <body>
        <img src="{ReportInfo/LogoPath}" alt=""/>
        <h1><xsl:value-of select="ReportInfo/ReportName"/></h1>
        <table>
          <xsl:for-each select="CheckSummary/SummaryKeyValueArray/SummaryKeyValue">
            <tr><th><xsl:value-of select="Key"/></th><td><xsl:value-of select="Value"/></td></tr>
          </xsl:for-each>
        </table>
        <xsl:for-each select=".//SysChkReportUnifiedModuleInfo">
          <h3><xsl:value-of select="ModuleType"/></h3>
          <table>
            <xsl:for-each select=".//ModuleKeyValue">
              <tr><th><xsl:value-of select="Key"/></th><td><xsl:value-of select="Value"/></td></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
        <xsl:for-each select=".//SysChkReportSection">
          <h2><xsl:value-of select="SectionName"/></h2>
          <xsl:for-each select=".//SysChkReportTable">
            <h3><xsl:value-of select="TableName"/></h3>
            <table>
              <tr>
                <xsl:for-each select=".//TableCaptionKeyValue">
                  <th><xsl:value-of select="Value"/></th>
                </xsl:for-each>
              </tr>
              <xsl:for-each select=".//Row">
                <tr>
                  <xsl:for-each select=".//RowKeyValue">
                    <td><xsl:value-of select="Value"/></td>
                  </xsl:for-each>
                </tr>
              </xsl:for-each>
            </table>
          </xsl:for-each>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
