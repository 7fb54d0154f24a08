<?xml version="1.0" encoding="utf-8"?>
<!-- Application system check report (.lscx): system info and summary; each CBMResult leaves
     [__CBMResultHtml], where HtmlFactory pastes the result rendered by CBMSystemCheckReport.xsl. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <!-- The factories hand over the report element itself, with no document node above it; child
       elements are picked as node()[self::*], which Mono's navigator over an element also walks. -->
  <xsl:template match="*">
    <html>
      <head>
        <title>System Check Report</title>
        <link rel="stylesheet" type="text/css" href="[__cssPath]"/>
      </head>
      <body>
        <img src="[__logoPath]" alt=""/>
        <h1>System Check Report</h1>
        <h2>System Information</h2>
        <table>
          <xsl:for-each select="SystemInfo/node()[self::*]">
            <tr><th><xsl:value-of select="local-name()"/></th><td><xsl:value-of select="."/></td></tr>
          </xsl:for-each>
        </table>
        <h2>Check Summary</h2>
        <table>
          <xsl:for-each select="CheckSummary/node()[self::*]">
            <tr><th><xsl:value-of select="local-name()"/></th><td><xsl:value-of select="."/></td></tr>
          </xsl:for-each>
        </table>
        <xsl:for-each select="CBMResult">
          <div class="cbm">[__CBMResultHtml]</div>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
