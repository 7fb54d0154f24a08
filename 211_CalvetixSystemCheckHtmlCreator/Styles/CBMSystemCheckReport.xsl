<?xml version="1.0" encoding="utf-8"?>
<!-- The controller's own system check report (the text of CBMResult/XML), rendered as a fragment
     that HtmlFactory pastes into the application report. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <!-- The factories hand over the report element itself, with no document node above it; child
       elements are picked as node()[self::*], which Mono's navigator over an element also walks. -->
  <xsl:template match="*">
    <h2><xsl:value-of select="CheckSummary/SystemName"/></h2>
    <table>
      <xsl:for-each select="CheckSummary/node()[self::*]">
        <tr><th><xsl:value-of select="local-name()"/></th><td><xsl:value-of select="."/></td></tr>
      </xsl:for-each>
    </table>
    <xsl:for-each select="CheckResults/CheckResult">
      <h3><xsl:value-of select="Info/Model"/></h3>
      <table>
        <xsl:for-each select="Info/node()[self::*]">
          <tr><th><xsl:value-of select="local-name()"/></th><td><xsl:value-of select="."/></td></tr>
        </xsl:for-each>
        <xsl:for-each select="FlowCellInfo/InfoItem">
          <tr><th><xsl:value-of select="Name"/></th><td><xsl:value-of select="Value"/></td></tr>
        </xsl:for-each>
      </table>
      <table>
        <tr><th>Item</th><th>Result Value</th><th>Criterion</th><th>Result</th></tr>
        <xsl:for-each select="CheckItems/CheckItem">
          <tr>
            <td><xsl:value-of select="Name"/></td>
            <td><xsl:value-of select="ResultValue"/></td>
            <td><xsl:value-of select="CriterionValue"/></td>
            <td class="result"><xsl:value-of select="Result"/></td>
          </tr>
        </xsl:for-each>
      </table>
      <xsl:for-each select="MaintenanceLog|OperationLog|ErrorLog|ValidationLog">
        <h4><xsl:value-of select="local-name()"/></h4>
        <table>
          <xsl:for-each select="LogItem">
            <tr><td><xsl:value-of select="Date"/></td><td><xsl:value-of select="Message"/></td></tr>
          </xsl:for-each>
        </table>
      </xsl:for-each>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
